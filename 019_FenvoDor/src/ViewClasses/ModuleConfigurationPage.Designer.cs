namespace FenvoDor.ViewClasses
{
    partial class ModuleConfigurationPage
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModuleConfigurationPage));
            this.labelUserName = new MyLabel();
            this.textBoxUserName = new MyTextBox();
            this.lblModul = new System.Windows.Forms.Label();
            this.labelModuleIdent = new MyLabel();
            this.textBoxModuleIdent = new MyTextBox();
            this.SuspendLayout();
            // 
            // labelUserName
            // 
            resources.ApplyResources(this.labelUserName, "labelUserName");
            this.labelUserName.Name = "labelUserName";
            // 
            // textBoxUserName
            // 
            resources.ApplyResources(this.textBoxUserName, "textBoxUserName");
            this.textBoxUserName.Name = "textBoxUserName";
            // 
            // lblModul
            // 
            this.lblModul.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblModul, "lblModul");
            this.lblModul.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblModul.Name = "lblModul";
            // 
            // labelModuleIdent
            // 
            resources.ApplyResources(this.labelModuleIdent, "labelModuleIdent");
            this.labelModuleIdent.Name = "labelModuleIdent";
            // 
            // textBoxModuleIdent
            // 
            resources.ApplyResources(this.textBoxModuleIdent, "textBoxModuleIdent");
            this.textBoxModuleIdent.Name = "textBoxModuleIdent";
            // 
            // ModuleConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.textBoxModuleIdent);
            this.Controls.Add(this.labelModuleIdent);
            this.Controls.Add(this.lblModul);
            this.Controls.Add(this.textBoxUserName);
            this.Controls.Add(this.labelUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModuleConfigurationPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MyLabel labelUserName;
        private MyTextBox textBoxUserName;
        private System.Windows.Forms.Label lblModul;
        private MyLabel labelModuleIdent;
        private MyTextBox textBoxModuleIdent;
    }
}
