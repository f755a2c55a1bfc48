namespace Solnolia.Motion.Setup.Controls
{
    partial class JetAxisCommOffset
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JetAxisCommOffset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "JetAxisCommOffset";
            this.Size = new System.Drawing.Size(200, 200);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
