using Solnolia.Motion.Setup.View.WinForms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class AxisSetupUnits
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "*** Einheiten";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(13, 13);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 55;
            this.zenriLixLabel5.TabStop = false;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "VIRT.MCAxis.SpeedUnit";
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(13, 61);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 180;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl14.TabIndex = 2;
            this.zenriLixGenericControl14.Tag = "";
            this.zenriLixGenericControl14.UnitWidth = 50;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "VIRT.MCAxis.AccelerationUnit";
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(13, 87);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 180;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl13.TabIndex = 3;
            this.zenriLixGenericControl13.Tag = "";
            this.zenriLixGenericControl13.UnitWidth = 50;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "VIRT.MCAxis.JerkUnit";
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(13, 113);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 180;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl12.TabIndex = 4;
            this.zenriLixGenericControl12.Tag = "";
            this.zenriLixGenericControl12.UnitWidth = 50;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "VIRT.MCAxis.PositionUnit";
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(13, 35);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 180;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 24);
            this.zenriLixGenericControl11.TabIndex = 1;
            this.zenriLixGenericControl11.Tag = "";
            this.zenriLixGenericControl11.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC013604";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(385, 114);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 8;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC013603";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(385, 88);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 7;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC013601";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(385, 35);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 5;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Kolben";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = -1;
            this.zenriLixLabel1.Location = new System.Drawing.Point(385, 13);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 61;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC013602";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(385, 62);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 6;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC013603";
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(385, 226);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 11;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "MC013601";
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(385, 173);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 180;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 9;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Kurbel";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(385, 151);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 57;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC013602";
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(385, 200);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 10;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // AxisSetupUnits
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Name = "AxisSetupUnits";
            this.Size = new System.Drawing.Size(747, 259);
            this.ResumeLayout(false);

        }


        #endregion

        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl6;
    }
}
