using Solnolia.Controls.Colors;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Solnolia.Controls.Drawing
{
    /// <summary>
    /// Arrow User Control
    /// </summary>
    public class Arrow : UserControl
    {
        public Arrow()
        {
            this.FromRightToLeft = false;
            this.Thickness = 2.0f;

            // Colours are set before InitializeComponent and SetStyle, so the first paint already
            // has them.
            this.Color1 =  System.Drawing.Color.FromKnownColor(KnownColor.ControlDark);
            this.Color2 = System.Drawing.Color.FromKnownColor(KnownColor.ControlLight);

            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer gives flicker-free painting in
            // OnPaint alone; SupportsTransparentBackColor allows a transparent BackColor.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
        }

        #region Properties

        /// <summary>
        /// Gets or sets the arrow indicator direction
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public bool FromRightToLeft { get; set; }

        /// <summary>
        /// Gets or sets Thickness of the arrow border
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public float Thickness { get; set; }

        /// <summary>
        /// Gets or sets arrow first color
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Color Color1 { get; set; }

        /// <summary>
        /// Gets or sets arrow second color
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Appearance")]
        public Color Color2 { get; set; }

        #endregion Properties

        #region Overrides

        /// <summary>
        /// Overrides method to draw the arrow and border of the custom control.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Perform default painting
            base.OnPaint(e);

            // Obtain graphics context
            Graphics g = e.Graphics;

            // Smooth out the arrow
            g.SmoothingMode = SmoothingMode.HighQuality;

            // Obtain client area rectangle
            Rectangle rect = this.ClientRectangle;
            // One pixel is taken off so that the right and bottom edges of the outline stay inside
            // the client area.
            float fWidth = (float)rect.Width - 1;
            float fHeight = (float)rect.Height - 1;

            float fLeft = rect.X + (0.0f);
            float fMiddle = rect.X + (fWidth / 2);
            float fRight = rect.X + (fWidth);
            float fTop = (float)rect.Y + (0);
            // The shaft runs between 29% and 71% of the height, and the head goes from the middle
            // to the right edge. For a 41x21 client area, this gives shaft y 5.8 to 14.2, a tip at
            // (40,10) and a head base at x 20.
            float fArrowHeadTop = rect.Y + (fHeight * 0.29f);
            float fArrowHeadMiddle = rect.Y + (fHeight * 0.50f);
            float fArrowHeadBottom = rect.Y + (fHeight * 0.71f);
            float fBottom = rect.Y + (fHeight);

            PointF[] points = new PointF[]
            {
                new PointF(fLeft, fArrowHeadTop),
                new PointF(fMiddle, fArrowHeadTop),
                new PointF(fMiddle, fTop),
                new PointF(fRight, fArrowHeadMiddle),
                new PointF(fMiddle, fBottom),
                new PointF(fMiddle, fArrowHeadBottom),
                new PointF(fLeft, fArrowHeadBottom)
            };

            LinearGradientBrush brush = new LinearGradientBrush(rect, Color1, Color2, 0.0f);
            // The border uses both gradient colours darkened with factor 0.8, so the outline
            // follows the fill's gradient.
            LinearGradientBrush borderBrush = new LinearGradientBrush(rect, JetColors.Darker(Color1, 0.8f), JetColors.Darker(Color2, 0.8f), 0.0f);

            // The world transform must be set before filling and drawing; it rotates 180 degrees
            // around the arrow's centre point so the arrow points left within the same bounds.
            if (FromRightToLeft == true)
            {
                g.TranslateTransform(fMiddle, fArrowHeadMiddle);
                g.RotateTransform(180); // flip the indicator
                g.TranslateTransform(-fMiddle, -fArrowHeadMiddle);
            }

            // The fill comes first, so the border is drawn over its edge.
            g.FillPolygon(brush, points);
            g.DrawPolygon(new Pen(borderBrush, Thickness), points);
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

        #endregion Overrides

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion Component Designer generated code
    }
}
