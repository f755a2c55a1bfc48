namespace Solnolia.Motion.Setup.Controls.MC
{
    partial class MCGlobalStatus
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost = new System.Windows.Forms.Integration.ElementHost();
            this.mcStatusView = new Solnolia.Motion.Setup.WPF.MC.MCStatusView();
            this.SuspendLayout();
            // 
            // elementHost
            // 
            this.elementHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost.Location = new System.Drawing.Point(4, 4);
            this.elementHost.Name = "elementHost";
            this.elementHost.Size = new System.Drawing.Size(782, 519);
            this.elementHost.TabIndex = 28;
            this.elementHost.Text = "elementHost";
            this.elementHost.Child = this.mcStatusView;
            // 
            // MCGlobalStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.elementHost);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Name = "MCStatusView";
            this.Size = new System.Drawing.Size(790, 527);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Integration.ElementHost elementHost;
        private Solnolia.Motion.Setup.WPF.MC.MCStatusView mcStatusView;
    }
}
