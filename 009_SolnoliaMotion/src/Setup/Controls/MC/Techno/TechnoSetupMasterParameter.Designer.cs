namespace Solnolia.Motion.Setup.Controls.MC.Techno
{
    partial class TechnoSetupMasterParameter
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
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "MC023002";
            this.jetGenericControl1.Location = new System.Drawing.Point(15, 15);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 180;
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl1.TabIndex = 0;
            this.jetGenericControl1.Tag = "IAxisFeedback.DirectionInverted";
            this.jetGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC023602";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(15, 67);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 1;
            this.zenriLixGenericControl1.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC023003";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(15, 41);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 2;
            this.zenriLixGenericControl2.Tag = "IAxisFeedback.DirectionInverted";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // TechnoSetupMasterParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "TechnoSetupMasterParameter";
            this.Size = new System.Drawing.Size(771, 311);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
    }
}
