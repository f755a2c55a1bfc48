namespace Solnolia.Motion.Setup.Controls
{
    partial class JetSlopeState
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JetSlopeState
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "JetSlopeState";
            this.Size = new System.Drawing.Size(60, 30);
            this.ResumeLayout(false);
        }
    }
}
