using Solnolia.Motion.Setup.View.WinForms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class AxisSetupKinematics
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
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC013602";
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(13, 62);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 2;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Kurbel";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = -1;
            this.zenriLixLabel4.Location = new System.Drawing.Point(13, 13);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 45;
            this.zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "MC013601";
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(13, 35);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 180;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 1;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC013603";
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(13, 88);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 3;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC013603";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(369, 88);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 6;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC013601";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(369, 35);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 4;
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
            this.zenriLixLabel1.Location = new System.Drawing.Point(369, 13);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 49;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC013602";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(369, 62);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 5;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC013604";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(369, 114);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 7;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // AxisSetupKinematics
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
            this.Name = "AxisSetupKinematics";
            this.Size = new System.Drawing.Size(747, 309);
            this.ResumeLayout(false);

        }


        #endregion

        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
    }
}
