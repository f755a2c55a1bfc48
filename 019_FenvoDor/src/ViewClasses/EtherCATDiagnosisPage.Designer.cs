namespace FenvoDor.ViewClasses
{
    partial class EtherCATDiagnosisPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHostConfiguration;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EtherCATDiagnosisPage));
            this.elementHostConfiguration = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostConfiguration
            // 
            resources.ApplyResources(this.elementHostConfiguration, "elementHostConfiguration");
            this.elementHostConfiguration.Name = "elementHostConfiguration";
            this.elementHostConfiguration.Child = null;
            // 
            // EtherCATDiagnosisPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.elementHostConfiguration);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EtherCATDiagnosisPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
