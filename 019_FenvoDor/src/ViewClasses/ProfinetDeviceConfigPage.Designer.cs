namespace FenvoDor.ViewClasses
{
    partial class ProfinetDeviceConfigPage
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

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfinetDeviceConfigPage));
            this.labelStationName = new System.Windows.Forms.Label();
            this.textBoxStationName = new System.Windows.Forms.TextBox();
            this.labelValidCharacters = new System.Windows.Forms.Label();
            this.checkBoxConfigurationByController = new System.Windows.Forms.CheckBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelStationName
            // 
            resources.ApplyResources(this.labelStationName, "labelStationName");
            this.labelStationName.Name = "labelStationName";
            // 
            // textBoxStationName
            // 
            resources.ApplyResources(this.textBoxStationName, "textBoxStationName");
            this.textBoxStationName.Name = "textBoxStationName";
            // 
            // labelValidCharacters
            // 
            resources.ApplyResources(this.labelValidCharacters, "labelValidCharacters");
            this.labelValidCharacters.Name = "labelValidCharacters";
            // 
            // checkBoxConfigurationByController
            // 
            resources.ApplyResources(this.checkBoxConfigurationByController, "checkBoxConfigurationByController");
            this.checkBoxConfigurationByController.Name = "checkBoxConfigurationByController";
            this.checkBoxConfigurationByController.UseVisualStyleBackColor = true;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(85)))), ((int)(((byte)(142)))));
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.lblHeader.Name = "lblHeader";
            // 
            // ProfinetDeviceConfigPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.checkBoxConfigurationByController);
            this.Controls.Add(this.labelValidCharacters);
            this.Controls.Add(this.textBoxStationName);
            this.Controls.Add(this.labelStationName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfinetDeviceConfigPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
