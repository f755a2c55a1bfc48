/*
 * Draws a tiny speed profile of three line segments: rising, flat and falling. Each segment is
 * black while its flag is true and light gray otherwise. MotionObject selects which three item IDs
 * UpdateBindings binds, and any value change repaints. A flag that is not bound yet reads as
 * false.
 */
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls
{
    [ToolboxItem(true)]
    public partial class JetSlopeState : JetSetupControl
    {
        #region Fields

        private IJetDataItem<bool> _isAccelerating;
        private IJetDataItem<bool> _isDecelerating;
        private IJetDataItem<bool> _isAtConstantSpeed;

        #endregion

        #region Constructor

        public JetSlopeState()
        {
            SetStyle(ControlStyles.UserPaint, true);
            InitializeComponent();
            // Tooltip text comes from the resource string table.
            SetToolTip(this, MotionResources.Strings.GetString(2536));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Selects the ID set used in UpdateBindings and must be set before it runs.
        /// </summary>
        public enum MotionObjectType
        {
            JM2xx, MCJM2xx, MCTechno, MCGeo
        }

        public MotionObjectType MotionObject { get; set; }
        #endregion

        #region Properties

        private bool IsAccelerating
        {
            // A null item means not bound yet and counts as false.
            get { return (_isAccelerating != null) && _isAccelerating.Value; }
        }

        private bool IsDecelerating
        {
            get { return (_isDecelerating != null) && _isDecelerating.Value; }
        }

        private bool IsAtConstantSpeed
        {
            get { return (_isAtConstantSpeed != null) && _isAtConstantSpeed.Value; }
        }

        #endregion

        #region Methods

        private void Redraw()
        {
            try
            {
                Refresh();
            }
            catch(Exception e)
            {
                // Repaint errors are written to the trace instead of being thrown back to the
                // caller.
                Trace.WriteLine("Redraw failed: " + e.Message);
            }
        }
        #endregion

        #region Protected Method Overrides

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            g.FillRectangle(Brushes.White, 0, 0, this.Width, this.Height);

            // Keeps a 2 px margin and splits the width into thirds: a 60 x 30 control gives (60 -
            // 4) / 3 ≈ 18.67 per segment and a height of 26.
            float widthPerUnit = (this.Width - 4) / 3.0f;
            int height = this.Height - 4;
            // Shifts the origin so the lines start inside the margin.
            g.TranslateTransform(2, 2);

            // draw acceleration segment
            g.DrawLine(IsAccelerating ? Pens.Black : Pens.LightGray,
                0 * widthPerUnit, height,
                1 * widthPerUnit, 0);

            // draw constant speed segment
            g.DrawLine(IsAtConstantSpeed ? Pens.Black : Pens.LightGray,
                1 * widthPerUnit, 0,
                2 * widthPerUnit, 0);

            // draw deceleration segment
            g.DrawLine(IsDecelerating ? Pens.Black : Pens.LightGray,
                2 * widthPerUnit, 0,
                3 * widthPerUnit, height);
        }

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            string accelItem = null, decelItem = null, constSpeedItem = null;

            // If MotionObject matches no case, all three IDs stay null and are passed to
            // CreateDataItem as null.
            switch(MotionObject)
            {
                // JM2xx reads three separate bits of one register. The other types read one item
                // with the suffixes =1, =3 and =2 for accelerating, decelerating and constant
                // speed.
                case MotionObjectType.JM2xx: accelItem = "DR100.15"; decelItem = "DR100.16"; constSpeedItem = "DR100.14"; break;
                case MotionObjectType.MCJM2xx: accelItem = "MC019005=1"; decelItem = "MC019005=3"; constSpeedItem = "MC019005=2"; break;
                case MotionObjectType.MCTechno: accelItem = "MC029005=1"; decelItem = "MC029005=3"; constSpeedItem = "MC029005=2"; break;
                case MotionObjectType.MCGeo: accelItem = "MC039005=1"; decelItem = "MC039005=3"; constSpeedItem = "MC039005=2"; break;
            }

            CreateDataItem(setupContext, accelItem, out _isAccelerating);
            CreateDataItem(setupContext, decelItem, out _isDecelerating);
            CreateDataItem(setupContext, constSpeedItem, out _isAtConstantSpeed);
        }

        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            // Repaints for any bound item, since each of the three flags changes the picture.
            Redraw();
        }

        #endregion
    }
}
