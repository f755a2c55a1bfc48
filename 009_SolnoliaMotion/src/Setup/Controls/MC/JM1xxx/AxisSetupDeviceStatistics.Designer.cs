using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupDeviceStatistics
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
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl19 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixGenericControl20 = new ZenriLixGenericControl();
            this.zenriLixGenericControl21 = new ZenriLixGenericControl();
            this.zenriLixGenericControl23 = new ZenriLixGenericControl();
            this.zenriLixGenericControl24 = new ZenriLixGenericControl();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl14 = new ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "DM030018";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 258);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 170;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 133;
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "DM030017";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 232);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 170;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 132;
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM030016";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 206);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 170;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 130;
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl19
            // 
            this.zenriLixGenericControl19.JetID = "DM030015";
            this.zenriLixGenericControl19.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl19.Location = new System.Drawing.Point(12, 180);
            this.zenriLixGenericControl19.Name = "zenriLixGenericControl19";
            this.zenriLixGenericControl19.NameWidth = 170;
            this.zenriLixGenericControl19.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl19.TabIndex = 129;
            this.zenriLixGenericControl19.UnitWidth = 50;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "*** Device Statistics (Write)";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 154);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 128;
            // 
            // zenriLixGenericControl20
            // 
            this.zenriLixGenericControl20.JetID = "DM030014";
            this.zenriLixGenericControl20.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl20.Location = new System.Drawing.Point(12, 118);
            this.zenriLixGenericControl20.Name = "zenriLixGenericControl20";
            this.zenriLixGenericControl20.NameWidth = 170;
            this.zenriLixGenericControl20.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl20.TabIndex = 127;
            this.zenriLixGenericControl20.UnitWidth = 50;
            // 
            // zenriLixGenericControl21
            // 
            this.zenriLixGenericControl21.JetID = "DM030013";
            this.zenriLixGenericControl21.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl21.Location = new System.Drawing.Point(12, 92);
            this.zenriLixGenericControl21.Name = "zenriLixGenericControl21";
            this.zenriLixGenericControl21.NameWidth = 170;
            this.zenriLixGenericControl21.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl21.TabIndex = 126;
            this.zenriLixGenericControl21.UnitWidth = 50;
            // 
            // zenriLixGenericControl23
            // 
            this.zenriLixGenericControl23.JetID = "DM030012";
            this.zenriLixGenericControl23.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl23.Location = new System.Drawing.Point(12, 66);
            this.zenriLixGenericControl23.Name = "zenriLixGenericControl23";
            this.zenriLixGenericControl23.NameWidth = 170;
            this.zenriLixGenericControl23.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl23.TabIndex = 124;
            this.zenriLixGenericControl23.UnitWidth = 50;
            // 
            // zenriLixGenericControl24
            // 
            this.zenriLixGenericControl24.JetID = "DM030011";
            this.zenriLixGenericControl24.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl24.Location = new System.Drawing.Point(12, 40);
            this.zenriLixGenericControl24.Name = "zenriLixGenericControl24";
            this.zenriLixGenericControl24.NameWidth = 170;
            this.zenriLixGenericControl24.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl24.TabIndex = 123;
            this.zenriLixGenericControl24.UnitWidth = 50;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "*** Device Statistics (Read)";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 14);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 122;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "DM030022";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(386, 118);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 170;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 140;
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DM030021";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 92);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 170;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 139;
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "DM030020";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(386, 66);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 170;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 137;
            this.zenriLixGenericControl10.UnitWidth = 50;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DM030019";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameRight;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(386, 40);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 170;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 136;
            this.zenriLixGenericControl14.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "*** Device Statistics (Call)";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 14);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 135;
            // 
            // AxisSetupDeviceStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl19);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl20);
            this.Controls.Add(this.zenriLixGenericControl21);
            this.Controls.Add(this.zenriLixGenericControl23);
            this.Controls.Add(this.zenriLixGenericControl24);
            this.Controls.Add(this.zenriLixLabel5);
            this.Name = "AxisSetupDeviceStatistics";
            this.Size = new System.Drawing.Size(749, 419);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl19;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl20;
        private ZenriLixGenericControl zenriLixGenericControl21;
        private ZenriLixGenericControl zenriLixGenericControl23;
        private ZenriLixGenericControl zenriLixGenericControl24;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixLabel zenriLixLabel1;
    }
}
