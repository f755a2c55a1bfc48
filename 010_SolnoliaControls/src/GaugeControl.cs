using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Controls
{
    /// <summary>
    /// Provides a gauge that can be used to visualize float percentage values.
    /// </summary>
    public partial class GaugeControl : UserControl
    {
        /// <summary>
        /// Constant value for range.
        /// </summary>
        private const double Range = 100;

        /// <summary>
        /// Gauge color.
        /// </summary>
        private Color _gaugeColor;

        /// <summary>
        /// Gauge color when limited.
        /// </summary>
        private Color _gaugeColorLimited;

        /// <summary>
        /// Indicates whether to show the trailing indicators or not.
        /// </summary>
        private bool _trailingIndicatorsVisible;

        /// <summary>
        /// The trailing indicator minimum value.
        /// </summary>
        private double _trailingIndicatorMin;

        /// <summary>
        /// The trailing indicator maximum value.
        /// </summary>
        private double _trailingIndicatorMax;

        /// <summary>
        /// Indicates whether to show the limit indicators or not.
        /// </summary>
        private bool _limitsVisible;

        /// <summary>
        /// The limit minimum value.
        /// </summary>
        private double _limitMin;

        /// <summary>
        /// Indicates whether the minimum limit is reached.
        /// </summary>
        private bool _limitMinReached;

        /// <summary>
        /// The limit maximum value.
        /// </summary>
        private double _limitMax;

        /// <summary>
        /// Indicates whether the maximum limit is reached.
        /// </summary>
        private bool _limitMaxReached;

        /// <summary>
        /// The zero-line value.
        /// </summary>
        private double _zeroLine;

        /// <summary>
        /// The gauge value.
        /// </summary>
        private double _value;

        /// <summary>
        /// The gauge pen width.
        /// </summary>
        private const float PenWidth = 2;

        /// <summary>
        /// Initializes a new instance of the <see cref="GaugeControl"/> class.
        /// </summary>
        public GaugeControl()
        {
            // UserPaint makes OnPaint draw the whole control itself.
            SetStyle(ControlStyles.UserPaint, true);
            InitializeComponent();

            _gaugeColor = Color.FromArgb(187, 188, 102);
            _gaugeColorLimited = Color.FromArgb(226, 139, 106);

            _trailingIndicatorsVisible = true;
            _limitsVisible = true;
            // Preview defaults: trailing markers 20 and 70 sit inside the limits 10 and 80, and
            // the value 55 lies between them.
            _trailingIndicatorMin = 20;
            _trailingIndicatorMax = 70;
            _limitMin = 10;
            _limitMinReached = false;
            _limitMax = 80;
            _limitMaxReached = false;
            _value = 55;
            _zeroLine = 0;
        }

        /// <summary>
        /// Gets or sets the gauge color.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public Color GaugeColor
        {
            get
            {
                return _gaugeColor;
            }

            set
            {
                _gaugeColor = value;
                // Refresh repaints at once, so every setter redraws the gauge immediately.
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the limited gauge color.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public Color GaugeColorLimited
        {
            get
            {
                return _gaugeColorLimited;
            }

            set
            {
                _gaugeColorLimited = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show trailing indicators.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public bool TrailingIndicatorsVisible
        {
            get
            {
                return _trailingIndicatorsVisible;
            }

            set
            {
                _trailingIndicatorsVisible = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the trailing indicator minimum value.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public double TrailingIndicatorMin
        {
            get
            {
                return _trailingIndicatorMin;
            }

            set
            {
                _trailingIndicatorMin = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the trailing indicator maximum value.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public double TrailingIndicatorMax
        {
            get
            {
                return _trailingIndicatorMax;
            }
            set
            {
                _trailingIndicatorMax = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show the limit indicators.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public bool LimitsVisible
        {
            get
            {
                return _limitsVisible;
            }
            set
            {
                _limitsVisible = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the minimum limit value.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public double LimitMin
        {
            get
            {
                return _limitMin;
            }
            set
            {
                // LimitMin is never below 0. It is not checked against LimitMax.
                _limitMin = Math.Max(0, value);
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the minimum limit is reached.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public bool LimitMinReached
        {
            get
            {
                return _limitMinReached;
            }
            set
            {
                _limitMinReached = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the maximum limit value.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public double LimitMax
        {
            get
            {
                return _limitMax;
            }
            set
            {
                // LimitMax is never above Range (100).
                _limitMax = Math.Min(Range, value);
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the maximum limit is reached.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public bool LimitMaxReached
        {
            get
            {
                return _limitMaxReached;
            }
            set
            {
                _limitMaxReached = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the zero-line value.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public double ZeroLine
        {
            get
            {
                return _zeroLine;
            }
            set
            {
                _zeroLine = value;
                Refresh();
            }
        }

        /// <summary>
        /// Gets or sets the gauge value.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                Refresh();
            }
        }

        /// <summary>
        /// Paints the control.
        /// </summary>
        /// <param name="e">Information about the paint event.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            var g = e.Graphics;
            var requestedHeight = Height;
            // The top 5 pixels are kept free for the upper limit triangle, so the bar area starts
            // at y = 5.
            var usedHeight = requestedHeight - 5;

            var trailingIndicatorPen = new Pen(Enabled ? Brushes.Black : Brushes.LightSlateGray, PenWidth);
            var zeroLinePen = new Pen(Enabled ? Brushes.LawnGreen : Brushes.Gainsboro, PenWidth);
            
            g.Clear(BackColor);

            // The bar uses the limited color whenever Value lies outside LimitMin..LimitMax. A
            // disabled control always uses light gray.
            var gaugeBrush = new SolidBrush(
                Enabled ?
                ((Value < LimitMin) || (Value > LimitMax) ? GaugeColorLimited : GaugeColor) :
                Color.LightGray);
            
            // value background
            g.FillRectangle(Brushes.White, 0, 5, Width, usedHeight);

            // value rectangle
            g.FillRectangle(gaugeBrush, 0, 5, ToPixelPos(Value), usedHeight);

            Action<double, Pen> drawLine = (double value, Pen pen) =>
            {
                // Offset by one pixel so the 2-pixel line is not drawn half outside the bar at the
                // left edge.
                var pos = ToPixelPos(value) + 1;
                g.DrawLine(pen, pos, 5, pos, requestedHeight);
            };

            Action<bool, double, Brush> drawLimit = (upper, value, brush) =>
            {
                var pos = ToPixelPos(value);
                Point[] points = new Point[3];

                if (upper)
                {
                    // The upper triangle points down from the top edge. It is 10 pixels wide with
                    // its tip at y = 11.
                    points[0] = new Point(pos - 5, 5);
                    points[1] = new Point(pos, 11);
                    points[2] = new Point(pos + 5, 5);
                }
                else
                {
                    // The lower triangle points up from the bottom edge into the bar.
                    points[0] = new Point(pos - 5, requestedHeight);
                    points[1] = new Point(pos, requestedHeight - 8); // 5 + 3 (pen width)
                    points[2] = new Point(pos + 5, requestedHeight);
                }
                g.FillPolygon(brush, points);
            };

            Action<double, Pen> drawZeroLine = (double value, Pen pen) =>
            {
                var pos = ToPixelPos(value);
                // The 6 x 9 ellipse is centred vertically in the bar area. With Height 24: 5 + 19
                // / 2 - 5 = 9, so it spans y 9..18. X is kept at least 3 so the marker stays
                // visible at the left edge.
                g.DrawEllipse(pen, Math.Max(3, pos - 3), 5 + (requestedHeight - 5) / 2 - 5, 6, 9);
            };
            
            // Drawn first, so the limit and trailing markers paint over it.
            drawZeroLine(ZeroLine, new Pen(Enabled ? Brushes.Black : Brushes.LightSlateGray, 1));

            if (LimitsVisible)
            {
                // A reached limit is drawn in this color instead of black.
                var inverseBrush = new SolidBrush(Color.FromArgb(197, 53, 103));
                drawLimit(false, LimitMin, Enabled ? (LimitMinReached ? inverseBrush : Brushes.Black) : Brushes.Gainsboro);
                drawLimit(true, LimitMax, Enabled ? (LimitMaxReached ? inverseBrush : Brushes.Black) : Brushes.Gainsboro);
                inverseBrush.Dispose();
            }

            if (TrailingIndicatorsVisible)
            {
                drawLine(TrailingIndicatorMin, trailingIndicatorPen);
                drawLine(TrailingIndicatorMax, trailingIndicatorPen);
            }

            trailingIndicatorPen.Dispose();
            zeroLinePen.Dispose();
            gaugeBrush.Dispose();
        }

        /// <summary>
        /// Converts the gauge control value to its corresponding pixel position.
        /// </summary>
        /// <param name="value">The gauge control value.</param>
        /// <returns>Converted value.</returns>
        private int ToPixelPos(double value)
        {
            // correct percentage according to range
            value = (value - LimitMin) * Range / (LimitMax - LimitMin);
            // The scale places LimitMin at 10 % and LimitMax at 90 % of the width. The outer
            // margins show values beyond the limits. With limits 10..80 and value 55: (55 - 10) *
            // 100 / 70 = 64.29, then 10 + 64.29 * 0.8 = 61.43.
            value = 10 + value * 0.8;

            // Continuing the example with Width 240: 238 * 61.43 / 100 + 1 = 147.2, giving pixel
            // 147. LimitMin maps to 24 and LimitMax to 215.
            int result = (int)((Width - 2) * value / Range + 1);
            // Clamped to 1..Width-1, so far out-of-range values still draw at the edges.
            result = Math.Min(Width - 1, Math.Max(1, result));

            return result;
        }

        /// <summary>
        /// Disposes resources that are being used.
        /// </summary>
        /// <param name="disposing">Value indicating whether disposing should be performed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A status message with its type and text.
    /// </summary>
    public class Message
    {
        public Message(MessageType msgType, string msgText)
        {
            Type = msgType;
            Text = msgText;
        }

        public MessageType Type { get; private set; }

        public string Text { get; private set; }

    }
}
