namespace FenvoDor.ViewClasses
{
    partial class OverviewHostView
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
            this.elementHostOverview = new Solnolia.Common.ElementHost.ElementHostWithExtendedKeyboardRouting();
            this.SuspendLayout();
            // 
            // elementHostOverview
            // 
            this.elementHostOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHostOverview.Location = new System.Drawing.Point(0, 0);
            this.elementHostOverview.Name = "elementHostOverview";
            this.elementHostOverview.Size = new System.Drawing.Size(603, 743);
            this.elementHostOverview.TabIndex = 0;
            this.elementHostOverview.Child = null;
            // 
            // OverviewHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 743);
            this.Controls.Add(this.elementHostOverview);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "OverviewHostView";
            this.Text = "OverviewHostView";
            this.ResumeLayout(false);
        }

        private Solnolia.Common.ElementHost.ElementHostWithExtendedKeyboardRouting elementHostOverview;
    }
}
