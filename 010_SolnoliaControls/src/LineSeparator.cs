using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Controls
{			
	/// <summary>
    /// A horizontal separator line drawn as a gray line above a white line.
    /// </summary>
    public sealed class LineSeparator : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The height is pinned to 2 pixels, one gray row over one white row. The width can range
        /// up to 2000 pixels and starts at 350.
        /// </summary>
        public LineSeparator()
        {
            InitializeComponent();
            Paint += LineSeparator_Paint;
            MaximumSize = new System.Drawing.Size(2000, 2);
            MinimumSize = new System.Drawing.Size(0, 2);
            Width = 350;
        }
        
        /// <summary>
        /// Each line is drawn to Width, so a resize needs a repaint to extend the lines.
        /// </summary>
        void LineSeparator_Paint(object sender, PaintEventArgs e)
        {
            var g = e.Graphics;
            g.DrawLine(System.Drawing.Pens.Gray, new System.Drawing.Point(0, 0), new System.Drawing.Point(Width, 0));
            g.DrawLine(System.Drawing.Pens.White, new System.Drawing.Point(0, 1), new System.Drawing.Point(Width, 1));
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LineSeparator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Name = "LineSeparator";
            this.Size = new System.Drawing.Size(168, 67);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
