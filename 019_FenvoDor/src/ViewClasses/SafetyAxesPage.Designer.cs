namespace FenvoDor.ViewClasses
{
    partial class SafetyAxesPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyAxesPage));
            this.elementHostSafetyAxes = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostSafetyAxes
            // 
            resources.ApplyResources(this.elementHostSafetyAxes, "elementHostSafetyAxes");
            this.elementHostSafetyAxes.Name = "elementHostSafetyAxes";
            this.elementHostSafetyAxes.Child = null;
            // 
            // SafetyAxesPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.elementHostSafetyAxes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SafetyAxesPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost elementHostSafetyAxes;
    }
}
