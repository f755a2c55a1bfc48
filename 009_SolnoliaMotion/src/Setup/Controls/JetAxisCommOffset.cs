/*
 * Draws an axis shaft position as a round dial: a gray disc, a colored pie sector whose sweep
 * equals the angle, a pointer from the center and a small arrowed arc showing the direction of
 * rotation. The static constructor builds a table from axis category to the ID of the position
 * item. UpdateBindings looks up AxCategory in that table and binds _shaftPosition, and every value
 * change repaints the control. The angle is read in degrees, measured clockwise from 12 o'clock.
 * Until an item is bound the dial shows zero.
 */
using Solnolia.Common.Hardware;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Solnolia.Controls.Colors;

namespace Solnolia.Motion.Setup.Controls
{
    [ToolboxItem(true)]
    public partial class JetAxisCommOffset : JetSetupControl
    {
        #region Constants

        // Used to allow accessing the JetIDs connected JetDataItems without creating a JetDataItem per ID.
        private enum ItemAlias
        {
            ShaftPosition = 565,       // DR565
        }

        // maps each axis category to the JetIDs of its items:
        // PARAM_MAP[AxisCategory][ItemAlias]
        private static readonly Dictionary<AxisCategory, Dictionary<ItemAlias, string>> PARAM_MAP;

        #endregion

        #region Fields

        private IJetDataItem<double> _shaftPosition;

        #endregion

        #region Constructor
        static JetAxisCommOffset()
        {
            // Only the four categories added here are supported; any other AxCategory makes the
            // lookup in UpdateBindings throw.
            PARAM_MAP = new Dictionary<AxisCategory, Dictionary<ItemAlias, string>>();

            // JM-2xx
            Dictionary<ItemAlias, string> dictionaryJM2xx = new Dictionary<ItemAlias, string>();
            dictionaryJM2xx.Add(ItemAlias.ShaftPosition, "DR565");
            PARAM_MAP.Add(AxisCategory.JM2xx, dictionaryJM2xx);
            // The same inner dictionary object is registered under both categories, so changing
            // its entries affects both.
            PARAM_MAP.Add(AxisCategory.MC_JM2xx, dictionaryJM2xx);

            // Technology
            Dictionary<ItemAlias, string> dictionaryTech = new Dictionary<ItemAlias, string>();
            dictionaryTech.Add(ItemAlias.ShaftPosition, "DM041114");
            // Both categories map to one shared dictionary instance with a different ID from the
            // JM2xx set.
            PARAM_MAP.Add(AxisCategory.MC_JM1xxx, dictionaryTech);
            PARAM_MAP.Add(AxisCategory.MC_JM3xxx, dictionaryTech);
        }

        /// <summary>
        /// Initializes a new instance of the JetAxisCommOffset control that displays the shaft position as a dial.
        /// </summary>
        public JetAxisCommOffset()
        {
            // UserPaint makes the control draw itself in OnPaint.
            SetStyle(ControlStyles.UserPaint, true);
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the axis category that defines the data items used by this control.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        public AxisCategory AxCategory
        {
            // Must be set before UpdateBindings runs, because that call reads it to pick the item
            // IDs.
            get;
            set;
        }

        private double ShaftPositionDegree
        {
            get
            {
                // Returns 0 before UpdateBindings has bound an item, so an early paint draws an
                // empty dial with the pointer at the top.
                if(_shaftPosition != null)
                    return _shaftPosition.Value;

                return 0;
            }
        }

        private double ShaftPositionRadians
        {
            get
            {
                // Example: 90 degrees gives PI * 90 / 180 ≈ 1.5708 radians.
                return Math.PI * ShaftPositionDegree / 180d;
            }
        }

        #endregion

        #region Protected Method Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.HighQuality;

            Brush brush = JetColors.CreateBackgroundBrush(ClientRectangle);
            g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            brush.Dispose();

            // Leaves a 5 px margin inside the smaller dimension: a 200 x 200 control gives
            // min(100, 100) - 5 = 95.
            float radius = Math.Min(this.Width / 2f, this.Height / 2f) - 5;

            // Moves the origin to the center, so every later shape is drawn relative to it.
            g.TranslateTransform(this.Width / 2, this.Height / 2);

            g.FillEllipse(Brushes.Gray, -radius, -radius, 2 * radius, 2 * radius);
            Brush fillColorBrush = new SolidBrush(JetColors.OnlineBackground);
            // GDI+ measures angles clockwise from 3 o'clock, so -90 moves the start to 12 o'clock.
            // A positive angle sweeps clockwise from the top. A negative one starts earlier and
            // sweeps back to the top: -45 gives start -135 and sweep 45.
            double pieStart = ((ShaftPositionDegree < 0) ? ShaftPositionDegree : 0) - 90;
            double pieSweep = Math.Abs(ShaftPositionDegree);
            g.FillPie(fillColorBrush, -radius, -radius, 2 * radius, 2 * radius, (float)pieStart, (float)pieSweep);
            fillColorBrush.Dispose();
            Pen pen = new Pen(Color.Black, 2)
            {
                StartCap = LineCap.NoAnchor,
                EndCap = LineCap.NoAnchor,
            };

            g.DrawEllipse(pen, -radius, -radius, 2 * radius, 2 * radius);

            // Screen y points down, so (r·sinθ, -r·cosθ) runs clockwise from the top: 90 degrees
            // puts the tip at (r, 0), matching the pie sector.
            g.DrawLine(pen, 0, 0, radius * (float)Math.Sin(ShaftPositionRadians), -radius * (float)Math.Cos(ShaftPositionRadians));

            // The arrowhead goes on the arc end at the shaft position: the start for negative
            // angles, where the arc runs from the position back to the top, and the end otherwise.
            if(ShaftPositionRadians < 0)
            {
                pen.StartCap = LineCap.ArrowAnchor;
            }
            else
            {
                pen.EndCap = LineCap.ArrowAnchor;
            }
            // Fixed 48 px diameter around the center, independent of the control size.
            g.DrawArc(pen, -24, -24, 48, 48, (float)pieStart, (float)pieSweep);
            pen.Dispose();
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            var _dic = PARAM_MAP[AxCategory];
            CreateDataItem(setupContext, _dic[ItemAlias.ShaftPosition], out _shaftPosition);
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            try
            {
                // Refresh repaints at once. Any exception is written to the trace, so a failed
                // repaint is not thrown out of the value-change notification.
                Refresh();
            }
            catch(Exception e)
            {
                Trace.WriteLine("Redraw failed: " + e.Message);
            }
        }

        #endregion
    }
}
