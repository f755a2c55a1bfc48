using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
    partial class AxisSetupStatusInfo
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
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl16 = new ZenriLixGenericControl();
            this.zenriLixLabel3 = new ZenriLixLabel();
            this.zenriLixGenericControl22 = new ZenriLixGenericControl();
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
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 90);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 43;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC019002";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 116);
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
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(12, 194);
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
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 168);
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
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(12, 142);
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
            // zenriLixGenericControl22
            // 
            this.zenriLixGenericControl22.JetID = "VIRT.MC.Version";
            this.zenriLixGenericControl22.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
            this.zenriLixGenericControl22.NameWidth = 200;
            this.zenriLixGenericControl22.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl22.TabIndex = 89;
            this.zenriLixGenericControl22.UnitWidth = 0;
            // 
            // AxisSetupStatusInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl22);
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
            this.Name = "AxisSetupStatusInfo";
            this.Size = new System.Drawing.Size(749, 235);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl16;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl22;
    }
}
