namespace FenvoDor.ViewClasses
{
    partial class OPCUAConfigurationPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPCUAConfigurationPage));
            this.elementHostConfiguration = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostConfiguration
            // 
            resources.ApplyResources(this.elementHostConfiguration, "elementHostConfiguration");
            this.elementHostConfiguration.Name = "elementHostConfiguration";
            this.elementHostConfiguration.Child = null;
            // 
            // OPCUAConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.elementHostConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OPCUAConfigurationPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost elementHostConfiguration;
    }
}
