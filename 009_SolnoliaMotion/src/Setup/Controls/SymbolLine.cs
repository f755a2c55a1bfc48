/*
 * Draws a black straight line through the middle of the control, horizontal or vertical, with an
 * optional filled triangular arrowhead at either end. The constructor gives the four Appearance
 * properties their defaults, and only OnPaint reads them. OnPaint builds a pen from Thickness and
 * the arrow flags, draws the line, then adds the triangles.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls
{
    public partial class SymbolLine : UserControl
    {
        #region Properties

        [Browsable(true)]
        [Category("Appearance")]
        public bool Horizontal { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public bool ArrowTopLeft { get; set; }

        [Browsable(true)]
        [Category("Appearance")]
        public bool ArrowBotRight { get; set; }

        /// <summary>
        /// Pen width for the line; the constructor sets it to 2.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public float Thickness { get; set; }

        #endregion

        #region Constructor
        
        public SymbolLine()
        {
            InitializeComponent();
            // Custom double-buffered painting avoids flicker. A transparent BackColor is
            // permitted, but the constructor leaves BackColor unchanged.
            this.SetStyle(ControlStyles.UserPaint, true);
        	this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        	this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.Horizontal = true;
            this.ArrowTopLeft = false;
            this.ArrowBotRight = false;

            this.Thickness = 2;
        }

        #endregion

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            Rectangle r = this.ClientRectangle;
            // An arrow flag turns the matching pen cap into ArrowAnchor, otherwise that end is
            // round; the filled triangles below are drawn on top of the caps.
            Pen pen = new Pen(Brushes.Black, this.Thickness)
            {
                StartCap = this.ArrowTopLeft ? LineCap.ArrowAnchor : LineCap.Round,
                EndCap = this.ArrowBotRight ? LineCap.ArrowAnchor : LineCap.Round,
            };
            if (this.Horizontal)
            {
                g.DrawLine(pen, r.X, r.Y + r.Height / 2.0f, r.X + r.Width, r.Height / 2.0f);
                if (ArrowBotRight)
                {
                    // A horizontal arrowhead is as long as the control is high. For a 100x10
                    // control, its points are (90,0), (100,5) and (90,10), with the tip on the
                    // right edge.
                    PointF[] p = new PointF[3];
                    p[0] = new PointF(r.X + r.Width - r.Height, 0);
                    p[1] = new PointF(r.X + r.Width, r.Height / 2.0f);
                    p[2] = new PointF(r.X + r.Width - r.Height, r.Height);
                    g.FillPolygon(Brushes.Black, p);
                }
                if (ArrowTopLeft)
                {
                    PointF[] p = new PointF[3];
                    p[0] = new PointF(r.X + r.Height, 0);
                    p[1] = new PointF(r.X, r.Height / 2.0f);
                    p[2] = new PointF(r.X + r.Height, r.Height);
                    g.FillPolygon(Brushes.Black, p);
                }
            }
            else
            {
                g.DrawLine(pen, r.X + r.Width / 2.0f, r.Y, r.X + r.Width / 2.0f, r.Y + r.Height);
                if (ArrowBotRight)
                {
                    PointF[] p = new PointF[3];
                    // A vertical arrowhead uses the control width as its length, with its base
                    // spanning the full width and its tip on the bottom edge, or on the top edge
                    // in the ArrowTopLeft branch.
                    p[0] = new PointF(0, r.Y + r.Height - r.Width);
                    p[1] = new PointF(r.Width / 2.0f, r.Y + r.Height);
                    p[2] = new PointF(r.Width, r.Y + r.Height - r.Width);
                    g.FillPolygon(Brushes.Black, p);
                }
                if (ArrowTopLeft)
                {
                    PointF[] p = new PointF[3];
                    p[0] = new PointF(0, r.Y + r.Width);
                    p[1] = new PointF(r.Width / 2.0f, r.Y);
                    p[2] = new PointF(r.Width, r.Y + r.Width);
                    g.FillPolygon(Brushes.Black, p);
                }
            }
        }

        #endregion

    }
}
