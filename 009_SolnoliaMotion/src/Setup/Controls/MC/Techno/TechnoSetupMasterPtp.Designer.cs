using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.Techno
{
    partial class TechnoSetupMasterPtp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Bereinigen aller verwendeten Ressourcen.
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
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new ZenriLixGenericControl();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixGenericControl10 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "MC021002";
            this.jetGenericControl1.Location = new System.Drawing.Point(15, 203);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 180;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl1.TabIndex = 0;
            this.jetGenericControl1.Tag = "IAxisFeedback.DirectionInverted";
            this.jetGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC021202";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(15, 255);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 1;
            this.zenriLixGenericControl1.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC021102";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(15, 229);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 2;
            this.zenriLixGenericControl2.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC020507";
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(15, 281);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 180;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 3;
            this.zenriLixGenericControl3.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC024002";
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(15, 307);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 180;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 4;
            this.zenriLixGenericControl4.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC019010=1";
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(392, 307);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 180;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl5.TabIndex = 9;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 50;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC019009.0";
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(392, 281);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 180;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 8;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 50;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "MC019209";
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(392, 229);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 180;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 7;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC019206";
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(392, 255);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 180;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 6;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC019208";
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(392, 203);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 180;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 5;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 50;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(152)))), ((int)(((byte)(216)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 10011;
            this.zenriLixLabel1.Location = new System.Drawing.Point(15, 181);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 27;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(152)))), ((int)(((byte)(216)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 83000;
            this.zenriLixLabel2.Location = new System.Drawing.Point(392, 181);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 28;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC020503";
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(15, 134);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 180;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 29;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 50;
            // 
            // TechnoSetupMasterPtp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "TechnoSetupMasterPtp";
            this.Size = new System.Drawing.Size(762, 353);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl10;
    }
}
