namespace FenvoDor.ViewClasses
{
    partial class OPCUAFunctionsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPCUAFunctionsPage));
            this.elementHostFunctions = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostFunctions
            // 
            resources.ApplyResources(this.elementHostFunctions, "elementHostFunctions");
            this.elementHostFunctions.Name = "elementHostFunctions";
            this.elementHostFunctions.Child = null;
            // 
            // OPCUAFunctionsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHostFunctions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OPCUAFunctionsPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost elementHostFunctions;
    }
}
