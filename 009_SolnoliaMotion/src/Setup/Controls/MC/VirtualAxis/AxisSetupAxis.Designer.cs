using Solnolia.Motion.Setup.View.WinForms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
    partial class AxisSetupAxis : SetupPage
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetGenericControl16 = new ZenriLixGenericControl();
            this.jetGenericControl9 = new ZenriLixGenericControl();
            this.jetGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixLabel4 = new ZenriLixLabel();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.SuspendLayout();
            // 
            // jetGenericControl16
            // 
            this.jetGenericControl16.JetID = "VIRT.MCAxis.TravelRange";
            this.jetGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl16.Location = new System.Drawing.Point(12, 154);
            this.jetGenericControl16.Name = "jetGenericControl16";
            this.jetGenericControl16.NameWidth = 180;
            this.jetGenericControl16.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl16.TabIndex = 18;
            this.jetGenericControl16.UnitWidth = 50;
            // 
            // jetGenericControl9
            // 
            this.jetGenericControl9.JetID = "MC013005";
            this.jetGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl9.Location = new System.Drawing.Point(12, 207);
            this.jetGenericControl9.Name = "jetGenericControl9";
            this.jetGenericControl9.NameWidth = 180;
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl9.TabIndex = 11;
            this.jetGenericControl9.Tag = "IAxisFeedback.TravelLimitPos";
            this.jetGenericControl9.UnitWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "MC013006";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(12, 180);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 180;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 10;
            this.jetGenericControl8.Tag = "IAxisFeedback.TravelLimitNeg";
            this.jetGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "MC019208";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(386, 154);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 180;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl11.TabIndex = 73;
            this.zenriLixGenericControl11.Tag = "";
            this.zenriLixGenericControl11.UnitWidth = 50;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC019005=1";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(557, 39);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 160;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl10.TabIndex = 72;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 20;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC019005=2";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(557, 65);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 160;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl9.TabIndex = 71;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 20;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC019005=3";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 144;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl8.TabIndex = 70;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 20;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC019005=0";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 144;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl2.TabIndex = 69;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 20;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 12004;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 128);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 68;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Verfahrbereich";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 7016;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 128);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 67;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Mechanism / Load";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 7017;
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 65;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC013009";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 64;
            this.zenriLixGenericControl3.Tag = "IAxisConfiguration.MaxJerk";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC013008";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 180;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 63;
            this.zenriLixGenericControl5.Tag = "IAxisConfiguration.MaxAcceleration";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC013007";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 62;
            this.zenriLixGenericControl6.Tag = "IAxisConfiguration.MaxSpeed";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 2536;
            this.zenriLixLabel3.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 78;
            // 
            // AxisSetupAxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.jetGenericControl16);
            this.Controls.Add(this.jetGenericControl9);
            this.Controls.Add(this.jetGenericControl8);
            this.Name = "AxisSetupAxis";
            this.Size = new System.Drawing.Size(750, 243);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl jetGenericControl8;
        private ZenriLixGenericControl jetGenericControl9;
        private ZenriLixGenericControl jetGenericControl16;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixLabel zenriLixLabel3;

    }
}
