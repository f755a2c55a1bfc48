namespace FenvoDor.ViewClasses
{
    partial class GenericEtherCatIOMappingPage
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Integration.ElementHost elementHostIOMapping;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericEtherCatIOMappingPage));
            this.elementHostIOMapping = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostIOMapping
            // 
            resources.ApplyResources(this.elementHostIOMapping, "elementHostIOMapping");
            this.elementHostIOMapping.Name = "elementHostIOMapping";
            this.elementHostIOMapping.Child = null;
            // 
            // GenericEtherCatIOMappingPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.elementHostIOMapping);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GenericEtherCatIOMappingPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
