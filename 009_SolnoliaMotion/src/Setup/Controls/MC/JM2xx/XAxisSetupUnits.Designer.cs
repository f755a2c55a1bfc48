using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class XAxisSetupUnits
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

        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl14;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl jetGenericControl17;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel5 = new ZenriLixLabel();
            this.zenriLixGenericControl14 = new ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.jetGenericControl14 = new ZenriLixGenericControl();
            this.jetGenericControl13 = new ZenriLixGenericControl();
            this.jetGenericControl12 = new ZenriLixGenericControl();
            this.jetGenericControl17 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.zenriLixLabel5.DefaultText = "Einheiten";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 304);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 55;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "VIRT.MCAxis.SpeedUnit";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(12, 352);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 180;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl14.TabIndex = 54;
            this.zenriLixGenericControl14.Tag = "";
            this.zenriLixGenericControl14.UnitWidth = 50;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "VIRT.MCAxis.AccelerationUnit";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(12, 378);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 180;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl13.TabIndex = 53;
            this.zenriLixGenericControl13.Tag = "";
            this.zenriLixGenericControl13.UnitWidth = 50;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "VIRT.MCAxis.JerkUnit";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 404);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 180;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl12.TabIndex = 52;
            this.zenriLixGenericControl12.Tag = "";
            this.zenriLixGenericControl12.UnitWidth = 50;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "VIRT.MCAxis.PositionUnit";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(12, 326);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 180;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl11.TabIndex = 51;
            this.zenriLixGenericControl11.Tag = "";
            this.zenriLixGenericControl11.UnitWidth = 50;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "VIRT.Config.AxisMechanics";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(381, 326);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl10.TabIndex = 50;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 50;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(177)))), ((int)(((byte)(30)))));
            this.zenriLixLabel4.DefaultText = "Schnellhalt";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(381, 159);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 49;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DR549";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(381, 181);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 48;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Mechanism / Load";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 7017;
            this.zenriLixLabel3.Location = new System.Drawing.Point(381, 13);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 47;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "MC013009";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(381, 89);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 180;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 46;
            this.zenriLixGenericControl7.Tag = "IAxisConfiguration.MaxJerk";
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC013008";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(381, 62);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 45;
            this.zenriLixGenericControl8.Tag = "IAxisConfiguration.MaxAcceleration";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC013007";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(381, 35);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 44;
            this.zenriLixGenericControl9.Tag = "IAxisConfiguration.MaxSpeed";
            this.zenriLixGenericControl9.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC018504";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 115);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl4.TabIndex = 43;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC018508";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(12, 260);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 180;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl5.TabIndex = 40;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC018507";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 234);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl3.TabIndex = 39;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC018506";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 208);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl2.TabIndex = 38;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC018505";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 181);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl1.TabIndex = 37;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Einheiten (linear)";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = -1;
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 13);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 33;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(0)))), ((int)(((byte)(51)))));
            this.zenriLixLabel1.DefaultText = "Einheiten (rotatorisch) ";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 159);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 26;
            // 
            // jetGenericControl14
            // 
            this.jetGenericControl14.JetID = "MC018503";
            this.jetGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl14.Location = new System.Drawing.Point(12, 89);
            this.jetGenericControl14.Name = "jetGenericControl14";
            this.jetGenericControl14.NameWidth = 180;
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl14.TabIndex = 16;
            this.jetGenericControl14.Tag = "";
            this.jetGenericControl14.UnitWidth = 50;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "MC018502";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(12, 62);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 180;
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl13.TabIndex = 15;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 50;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "MC018501";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(12, 35);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 180;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 24);
            this.jetGenericControl12.TabIndex = 14;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 50;
            // 
            // jetGenericControl17
            // 
            this.jetGenericControl17.JetID = "VIRT.MC.Version";
            this.jetGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl17.Location = new System.Drawing.Point(381, 404);
            this.jetGenericControl17.Name = "jetGenericControl17";
            this.jetGenericControl17.NameWidth = 180;
            this.jetGenericControl17.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl17.TabIndex = 56;
            this.jetGenericControl17.UnitWidth = 50;
            // 
            // XAxisSetupUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetGenericControl17);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.jetGenericControl14);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Name = "XAxisSetupUnits";
            this.Size = new System.Drawing.Size(747, 434);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
