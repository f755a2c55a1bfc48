/*
 * Draws a 2-pixel horizontal rule: a gray line above a white one across the full width. Equal
 * minimum and maximum heights fix the height at 2, and the width is capped at 2000.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.View.WinForms {
	public sealed partial class LineSeparator : UserControl {
		#region Constructor

		public LineSeparator() {
			InitializeComponent();
			this.Paint += LineSeparator_Paint;

			this.MaximumSize = new Size(2000, 2);
			this.MinimumSize = new Size(0, 2);
			this.Width = 350;
		}

        #endregion

        #region Event Handling

        void LineSeparator_Paint(object sender, PaintEventArgs e) {
			Graphics g = e.Graphics;
			g.DrawLine(Pens.Gray, new Point(0, 0), new Point(this.Width, 0));
			g.DrawLine(Pens.White, new Point(0, 1), new Point(this.Width, 1));
		}

		#endregion
	}
}
