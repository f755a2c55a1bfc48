namespace FenvoDor.ViewClasses
{
    partial class OPCUASymbolsPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPCUASymbolsPage));
            this.elementHostSymbols = new System.Windows.Forms.Integration.ElementHost();
            this.SuspendLayout();
            // 
            // elementHostSymbols
            // 
            resources.ApplyResources(this.elementHostSymbols, "elementHostSymbols");
            this.elementHostSymbols.Name = "elementHostSymbols";
            this.elementHostSymbols.Child = null;
            // 
            // OPCUASymbolsPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.elementHostSymbols);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OPCUASymbolsPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost elementHostSymbols;
    }
}
