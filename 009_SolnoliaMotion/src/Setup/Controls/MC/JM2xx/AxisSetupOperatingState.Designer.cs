namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class AxisSetupOperatingState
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
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl19 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl20 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl21 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl22 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Betriebszustand";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 26;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC019003=1";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 38;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC019003=2";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(386, 90);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 39;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC019003=3";
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 116);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 180;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 40;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC019003=4";
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 142);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 41;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "MC019003=5";
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(386, 168);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 180;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 42;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Sonstige";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new System.Drawing.Point(386, 272);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 43;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC019002";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(386, 298);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 44;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC019006";
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 376);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 45;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC019005";
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(386, 350);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 46;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 50;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC019004";
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(386, 324);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 47;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019003=0";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 53;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl16
            // 
            this.zenriLixGenericControl16.JetID = "MC019003=6";
            this.zenriLixGenericControl16.Location = new System.Drawing.Point(386, 194);
            this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
            this.zenriLixGenericControl16.NameWidth = 180;
            this.zenriLixGenericControl16.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl16.TabIndex = 54;
            this.zenriLixGenericControl16.Tag = "";
            this.zenriLixGenericControl16.UnitWidth = 50;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "VIRT.Drive.OSVersionInstalled";
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 200;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 58;
            this.zenriLixGenericControl12.UnitWidth = 0;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "VIRT.Config.Axis.OSVersion";
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 200;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 57;
            this.zenriLixGenericControl13.UnitWidth = 0;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Software";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 56;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "Drive";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 272);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 78;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DR100.11";
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(12, 350);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 77;
            this.zenriLixGenericControl14.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl14.UnitWidth = 50;
            // 
            // zenriLixGenericControl15
            // 
            this.zenriLixGenericControl15.JetID = "DR100.10";
            this.zenriLixGenericControl15.Location = new System.Drawing.Point(12, 324);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl15.TabIndex = 76;
            this.zenriLixGenericControl15.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl15.UnitWidth = 50;
            // 
            // zenriLixGenericControl17
            // 
            this.zenriLixGenericControl17.JetID = "DR100.21";
            this.zenriLixGenericControl17.Location = new System.Drawing.Point(12, 298);
            this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
            this.zenriLixGenericControl17.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl17.TabIndex = 75;
            this.zenriLixGenericControl17.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl17.UnitWidth = 50;
            // 
            // zenriLixGenericControl18
            // 
            this.zenriLixGenericControl18.JetID = "DR100.20";
            this.zenriLixGenericControl18.Location = new System.Drawing.Point(12, 402);
            this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
            this.zenriLixGenericControl18.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl18.TabIndex = 82;
            this.zenriLixGenericControl18.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl18.UnitWidth = 50;
            // 
            // zenriLixGenericControl19
            // 
            this.zenriLixGenericControl19.JetID = "DR100.19";
            this.zenriLixGenericControl19.Location = new System.Drawing.Point(12, 376);
            this.zenriLixGenericControl19.Name = "zenriLixGenericControl19";
            this.zenriLixGenericControl19.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl19.TabIndex = 80;
            this.zenriLixGenericControl19.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl19.UnitWidth = 50;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "IO Status";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 142);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 88;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "MC019008.1";
            this.jetGenericControl11.Location = new System.Drawing.Point(12, 168);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl11.TabIndex = 85;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 50;
            // 
            // zenriLixGenericControl20
            // 
            this.zenriLixGenericControl20.JetID = "MC019008.2";
            this.zenriLixGenericControl20.Location = new System.Drawing.Point(12, 220);
            this.zenriLixGenericControl20.Name = "zenriLixGenericControl20";
            this.zenriLixGenericControl20.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl20.TabIndex = 84;
            this.zenriLixGenericControl20.Tag = "";
            this.zenriLixGenericControl20.UnitWidth = 50;
            // 
            // zenriLixGenericControl21
            // 
            this.zenriLixGenericControl21.JetID = "MC019008.0";
            this.zenriLixGenericControl21.Location = new System.Drawing.Point(12, 194);
            this.zenriLixGenericControl21.Name = "zenriLixGenericControl21";
            this.zenriLixGenericControl21.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl21.TabIndex = 83;
            this.zenriLixGenericControl21.Tag = "";
            this.zenriLixGenericControl21.UnitWidth = 50;
            // 
            // zenriLixGenericControl22
            // 
            this.zenriLixGenericControl22.JetID = "VIRT.MC.Version";
            this.zenriLixGenericControl22.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
            this.zenriLixGenericControl22.NameWidth = 200;
            this.zenriLixGenericControl22.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl22.TabIndex = 89;
            this.zenriLixGenericControl22.UnitWidth = 0;
            // 
            // AxisSetupOperatingState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl22);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl20);
            this.Controls.Add(this.zenriLixGenericControl21);
            this.Controls.Add(this.zenriLixGenericControl18);
            this.Controls.Add(this.zenriLixGenericControl19);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl15);
            this.Controls.Add(this.zenriLixGenericControl17);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixGenericControl16);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Name = "AxisSetupOperatingState";
            this.Size = new System.Drawing.Size(749, 437);
            this.ResumeLayout(false);

        }

        #endregion
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl5;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl6;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl7;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel2;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl8;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl9;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl10;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl16;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl12;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl13;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel3;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel5;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl14;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl15;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl17;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl18;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl19;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel4;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl11;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl20;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl21;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl22;
    }
}
