namespace Solnolia.Motion.Setup.Controls
{
    partial class ZenriLixDoubleBox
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
            // ZenriLixDoubleBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZenriLixDoubleBox";
            this.Size = new System.Drawing.Size(195, 21);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
