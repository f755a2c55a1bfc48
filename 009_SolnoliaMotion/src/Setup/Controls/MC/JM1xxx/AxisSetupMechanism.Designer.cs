using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupMechanism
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
            this.jetGenericControl14 = new ZenriLixGenericControl();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl15 = new ZenriLixGenericControl();
            this.zenriLixGenericControl14 = new ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "MC013009";
            this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(12, 90);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 175;
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl14.TabIndex = 3;
            this.jetGenericControl14.Tag = "IAxisConfiguration.MaxJerk";
            this.jetGenericControl14.UnitWidth = 75;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "MC013008";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(12, 64);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 175;
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl13.TabIndex = 2;
            this.jetGenericControl13.Tag = "IAxisConfiguration.MaxAcceleration";
            this.jetGenericControl13.UnitWidth = 75;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "MC013007";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(12, 38);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 175;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl12.TabIndex = 1;
            this.jetGenericControl12.Tag = "IAxisConfiguration.MaxSpeed";
            this.jetGenericControl12.UnitWidth = 75;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Schnellhalt";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = ((ushort)(49085));
            this.zenriLixLabel4.Location = new System.Drawing.Point(386, 198);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 36;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM041002";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(386, 224);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 16;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 70;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Mechanik / Last";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = ((ushort)(7017));
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 33;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = ((ushort)(2536));
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 52;
            // 
            // zenriLixGenericControl15
            // 
            this.zenriLixGenericControl15.JetID = "MC019206";
            this.zenriLixGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl15.Location = new System.Drawing.Point(386, 116);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.NameWidth = 200;
            this.zenriLixGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl15.TabIndex = 14;
            this.zenriLixGenericControl15.TabStop = false;
            this.zenriLixGenericControl15.Tag = "";
            this.zenriLixGenericControl15.UnitWidth = 50;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "MC019207";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(386, 142);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 200;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 15;
            this.zenriLixGenericControl14.TabStop = false;
            this.zenriLixGenericControl14.Tag = "";
            this.zenriLixGenericControl14.UnitWidth = 50;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "MC019204";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 200;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 12;
            this.zenriLixGenericControl13.TabStop = false;
            this.zenriLixGenericControl13.Tag = "";
            this.zenriLixGenericControl13.UnitWidth = 50;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "MC019202";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(386, 90);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 200;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 13;
            this.zenriLixGenericControl12.TabStop = false;
            this.zenriLixGenericControl12.Tag = "";
            this.zenriLixGenericControl12.UnitWidth = 50;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "MC019203";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 200;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl11.TabIndex = 11;
            this.zenriLixGenericControl11.TabStop = false;
            this.zenriLixGenericControl11.Tag = "";
            this.zenriLixGenericControl11.UnitWidth = 50;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC019005=1";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(556, 302);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 160;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl10.TabIndex = 18;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 20;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC019005=2";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(556, 328);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 160;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl9.TabIndex = 20;
            this.zenriLixGenericControl9.TabStop = false;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 20;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC019005=3";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 328);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 144;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl8.TabIndex = 19;
            this.zenriLixGenericControl8.TabStop = false;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 20;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019005=0";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(386, 302);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 144;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl1.TabIndex = 17;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 20;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "VIRT.MCAxis.TravelRange";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 276);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 175;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 8;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 75;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "MC013005";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(12, 328);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 175;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 10;
            this.jetGenericControl9.Tag = "";
            this.jetGenericControl9.UnitWidth = 75;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "MC013006";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(12, 302);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 175;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 9;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 75;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "MC013002";
            this.jetGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl4.Location = new System.Drawing.Point(12, 250);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 175;
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl4.TabIndex = 7;
            this.jetGenericControl4.Tag = "";
            this.jetGenericControl4.UnitWidth = 75;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC013004";
            this.jetGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl3.Location = new System.Drawing.Point(12, 224);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 175;
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl3.TabIndex = 6;
            this.jetGenericControl3.Tag = "";
            this.jetGenericControl3.UnitWidth = 75;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "MC013003";
            this.jetGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl2.Location = new System.Drawing.Point(12, 198);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 175;
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl2.TabIndex = 5;
            this.jetGenericControl2.Tag = "";
            this.jetGenericControl2.UnitWidth = 75;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "*** Verfahrbereich und Ã¼bersetzungen";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = ((ushort)(7019));
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 142);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 69;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DM041001";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 170);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 175;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 4;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 75;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Slope State";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = ((ushort)(12004));
            this.zenriLixLabel3.Location = new System.Drawing.Point(386, 276);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 71;
            // 
            // AxisSetupMechanism
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl15);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Name = "AxisSetupMechanism";
            this.Size = new System.Drawing.Size(790, 428);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl14;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl15;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl2;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixLabel zenriLixLabel3;
    }
}
