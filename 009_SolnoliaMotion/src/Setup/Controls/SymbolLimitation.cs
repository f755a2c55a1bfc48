/*
 * Draws one of several small black-on-white schematic icons, chosen by the Symbol property, inside
 * a control that can also be bound to a data item. OnPaint switches on Symbol and hands the paint
 * arguments to one private painter per shape. Each painter reads only the control's current size,
 * so the icons scale with it. UpdateBindings is separate from drawing: it stores a data item for
 * JetID in _jetItem, and no painter reads it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls
{
    public class SymbolLimitation : JetSetupControl
    {
        /// <summary>
        /// Selects the painter that OnPaint uses. DiagramLinear and DiagramLinearFlat share one
        /// painter with a different slope and offset. DiagramLimitation is the first member, so it
        /// is the default value of Symbol.
        /// </summary>
        public enum SymbolType
        {
            DiagramLimitation,
            DiagramLinear,
            DiagramLinearFlat,
            DiagramFilter,
            Ellipse,
            EllipseMultiply,
            Limitation,
            Box
        }


        #region Parameters

        private string _jetId;
        /// <summary>
        /// Filled by UpdateBindings through CreateDataItem's out parameter; it stays null until a
        /// non-empty JetID has been bound.
        /// </summary>
        private IJetDataItemBase _jetItem;

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties

        [Browsable(true)]
        [Category("Appearance")]
        public SymbolType Symbol { get; set; }

        #endregion

        #region Constructor

        public SymbolLimitation()
        {
            InitializeComponent();
            // User painting with all painting in WM_PAINT and double buffering lets OnPaint draw
            // the whole icon off-screen without background flicker. SupportsTransparentBackColor
            // must be set before the transparent BackColor below, because WinForms rejects a
            // transparent BackColor otherwise.
            this.SetStyle(ControlStyles.UserPaint, true);
        	this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        	this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = Color.Transparent;
        }

        #endregion

        #region Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            // A Symbol value outside the enum matches no case, which leaves only what base.OnPaint
            // drew.
            switch (Symbol)
            {
                case SymbolType.DiagramLimitation:
                    this.PaintDiagramLimitation(e);
                    break;
                case SymbolType.DiagramLinear:
                    // DiagramLinear starts at half height and rises 0.4 pixels per pixel of width;
                    // the flat variant is a horizontal line at 70% of the height.
                    this.PaintDiagramLinear(e, 0.4f, 0.5f);
                    break;
                case SymbolType.DiagramLinearFlat:
                    this.PaintDiagramLinear(e, 0f, 0.7f);
                    break;
                case SymbolType.DiagramFilter:
                    this.PaintDiagramFilter(e);
                    break;
                case SymbolType.Ellipse:
                    this.PaintEllipse(e);
                    break;
                case SymbolType.EllipseMultiply:
                    this.PaintEllipseMultiply(e);
                    break;
                case SymbolType.Limitation:
                    this.PaintLimitation(e);
                    break;
                case SymbolType.Box:
                    this.PaintBox(e);
                    break;
            }
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then lets the base release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Sets the default 48x48 size, which leaves a 44x44 drawing area after the painters'
        /// 2-pixel inset.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SymbolLimitation";
            this.Size = new System.Drawing.Size(48, 48);
            this.ResumeLayout(false);
        }

        private void PaintEllipse(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Width - 1 and Height - 1 keep the outline's right and bottom edge inside the client
            // area, because GDI+ outlines cover one pixel more than the given size.
            g.FillEllipse(Brushes.White, 0, 0, this.Width - 1, this.Height - 1);
            g.DrawEllipse(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
        }

        private void PaintEllipseMultiply(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.FillEllipse(Brushes.White, 0, 0, this.Width - 1, this.Height - 1);
            g.DrawEllipse(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
            Pen pen = new Pen(Brushes.Black, 1.5f)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
            };
            // The cross spans 15% to 85% of each side, so its round ends stay just inside the
            // circle.
            g.DrawLine(pen, this.Width * 0.15f, this.Height * 0.15f, this.Width * 0.85f, this.Height * 0.85f);
            g.DrawLine(pen, this.Width * 0.15f, this.Height * 0.85f, this.Width * 0.85f, this.Height * 0.15f);
        }

        private void PaintBox(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = Brushes.White;
            g.FillRectangle(brush, 0, 0, this.Width - 1, this.Height - 1);
            g.DrawRectangle(Pens.Black, 0, 0, this.Width - 1, this.Height - 1);
        }

        private void PaintLimitation(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = Brushes.White;
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            Rectangle r = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);
            // The 2-pixel inset on each side keeps the 1.5-pixel strokes and their caps from being
            // cut off at the control edge.
            r.X += 2;
            r.Y += 2;
            r.Width -= 4;
            r.Height -= 4;
            Pen pen = new Pen(Brushes.Black, 1.5f)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
            };
            // Two mirrored polylines break at the quarter widths. The upper one is flat at 40% of
            // the height, and its outer ends rise a quarter height. The lower one is flat at 60%,
            // and its ends drop. Integer division truncates: for a 44x44 area, x is 2, 13, 35, 46
            // and y is 8, 19, 28, 39.
            int x1 = r.X;
            int x2 = (r.X + r.Width / 4);
            int x3 = (r.X + r.Width * 3 / 4);
            int x4 = (r.X + r.Width);
            int y1 = (r.Y + r.Height * 4 / 10);
            int y2 = y1 - r.Height / 4;
            int y3 = (r.Y + r.Height * 6 / 10);
            int y4 = y3 + r.Height / 4;
            g.DrawLine(pen, x1, y2, x2, y1);
            g.DrawLine(pen, x2, y1, x3, y1);
            g.DrawLine(pen, x3, y1, x4, y2);
            g.DrawLine(pen, x1, y4, x2, y3);
            g.DrawLine(pen, x2, y3, x3, y3);
            g.DrawLine(pen, x3, y3, x4, y4);
        }

        private void PaintDiagramLimitation(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = Brushes.White;
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            Rectangle r = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);
            r.X += 2;
            r.Y += 2;
            r.Width -= 4;
            r.Height -= 4;
            // ArrowAnchor caps put arrowheads on both ends of the vertical axis only; the caps are
            // switched back to Round before the remaining lines are drawn.
            Pen pen = new Pen(Brushes.Black, 1.5f)
            {
                StartCap = LineCap.ArrowAnchor,
                EndCap = LineCap.ArrowAnchor,
            };
            g.DrawLine(pen, r.Width / 2.0f + 1.0f, r.Y, r.Width / 2.0f + 1.0f, r.Y + r.Height);
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            g.DrawLine(pen, r.X, r.Height / 2.0f, r.X + r.Width, r.Height / 2.0f);
            // The ramp-shaped trace is flat at three quarters of the height for the left quarter,
            // climbs to one quarter of the height at three quarters of the width, then runs flat
            // to the right edge.
            g.DrawLine(pen, r.X, r.Y + 3 * r.Height / 4f, r.X + r.Width / 4f, r.Y + 3 * r.Height / 4f);
            g.DrawLine(pen, r.X + r.Width / 4f, r.Y + 3 * r.Height / 4f, r.X + 3 * r.Width / 4f - 1, r.Y + r.Height / 4f);
            g.DrawLine(pen, r.X + 3 * r.Width / 4f, r.Y + r.Height / 4f, r.X + r.Width, r.Y + r.Height / 4f);
            Font font = new Font("Arial", 6.0f);
            // Only "min" is measured, so it can be right- and bottom-aligned one pixel inside the
            // area; "max" sits one pixel from the top-left corner.
            SizeF size = g.MeasureString("min", font);
            g.DrawString("max", font, Brushes.Black, r.X + 1, r.Y + 1);
            g.DrawString("min", font, Brushes.Black, r.X + r.Width - (size.Width + 1), r.Y + r.Height - (size.Height + 1));
        }

        private void PaintDiagramLinear(PaintEventArgs e, float m, float c)
        {
            Graphics g = e.Graphics;
            Brush brush = Brushes.White;
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            Rectangle r = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);
            r.X += 2;
            r.Y += 2;
            r.Width -= 4;
            r.Height -= 4;
            Pen pen = new Pen(Brushes.Black, 1.5f)
            {
                StartCap = LineCap.Round,
                EndCap = LineCap.Round,
            };
            // The vertical axis and the bottom axis form an L along the left and bottom edges of
            // the inset area.
            g.DrawLine(pen, r.X, r.Y, r.X, r.Y + r.Height);
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            g.DrawLine(pen, r.X, r.Y + r.Height, r.X + r.Width, r.Y + r.Height);
            // c is the start height as a fraction of the area height above the bottom, and m is
            // the rise per pixel of width. For a 44x44 area with m 0.4 and c 0.5, y0 = 2 + 44 *
            // 0.5 = 24 and y1 = 24 - 17.6 = 6.4.
            float y0 = r.Y + r.Height * (1 - c);
            float y1 = y0 - m * r.Width;
            g.DrawLine(pen, r.X, y0, r.X + r.Width, y1);
        }



        private void PaintDiagramFilter(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Brush brush = Brushes.White;
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            Rectangle r = new Rectangle(this.ClientRectangle.Location, this.ClientRectangle.Size);
            r.X += 2;
            r.Y += 2;
            r.Width -= 4;
            r.Height -= 4;
			Pen pen = new Pen(Brushes.Black, 1.5f)
			{
				StartCap = LineCap.Round,
				EndCap = LineCap.Round,
			};

            // the axes
			g.DrawLine(pen, r.X, r.Y, r.X, r.Y + r.Height);
            pen.StartCap = LineCap.Round;
            pen.EndCap = LineCap.Round;
            g.DrawLine(pen, r.X, r.Y + r.Height, r.X + r.Width, r.Y + r.Height);

            // The curve is a downward parabola dc*(x-dx)^2+dy with its peak at dx, 10% past the
            // right edge. dy makes the value zero at x = 0, so the curve rises from the
            // bottom-left corner and flattens toward the right. For a 44x44 area, dx is 48.4, dc
            // about -0.0186 and dy about 43.6, which gives about 43.2 at x = 44.
            float dx = 1.1f * r.Width;
            float dc = 0.9f * r.Height / (-1.1f * r.Width * r.Width);
            float dy = -dc * dx * dx;
            Func<float, float> calcPoint = (float x) =>
            {
                return dc * (x - dx) * (x - dx) + dy;
            };
            // Approximates the curve with one short segment per pixel column; subtracting from the
            // bottom edge flips the value so that larger values are drawn higher.
            for (int i = 0; i < r.Width; i++)
            {
				int x1 = r.X + i;
                float y1 = r.Y + r.Height - calcPoint(i);
                int x2 = x1 + 1;
                float y2 = r.Y + r.Height - calcPoint(i + 1);
				g.DrawLine(pen, x1, y1, x2, y2);
			}
        }



        #region IJetSetupControl members

        [Browsable(true)]
        [Category("Data")]
        public virtual string JetID
        {
            get { return _jetId; }
            set { _jetId = value; }
        }


        /// <summary>
        /// Does nothing when JetID is null or empty, which leaves any earlier _jetItem in place.
        /// Otherwise each call replaces _jetItem with the item that CreateDataItem returns for the
        /// context and ID.
        /// </summary>
        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            if (!String.IsNullOrEmpty(JetID))
            {
                CreateDataItem(setupContext, JetID, out _jetItem);
            }
        }

        #endregion

    }
}
