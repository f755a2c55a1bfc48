/*
 * Extends the 3D chart control so that holding Shift while dragging with the left button pans the
 * view, and holding Ctrl while turning the wheel zooms it. The constructor turns off the base
 * control's own runtime zooming, which leaves zoom to the wheel handler. The mouse-move handler
 * saves the pointer position after every move, so each drag step is measured from the previous
 * event. A dependency property, registered in the static constructor with a default of true,
 * switches panning on and off.
 */
using System;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Charts;

namespace Solnolia.Motion.Setup.View.Xpf
{
    internal class Chart3DControlMoveable : Chart3DControl
    {
        /// <summary>
        /// Updated at the end of every preview mouse move, even when Shift is up. The first drag
        /// step after pressing Shift therefore starts from the last seen pointer position.
        /// </summary>
        private Point _oldPos;
        /// <summary>
        /// Zoom change per unit of wheel delta. A delta of 120 gives a factor of 1 + 0.005 * 120 =
        /// 1.6.
        /// </summary>
        private const double MouseWheelStep = 0.005;
        /// <summary>
        /// Together with ZoomMin, this sets the range that every wheel-driven ZoomPercent is
        /// clamped to.
        /// </summary>
        private const double ZoomMax = 500;
        private const double ZoomMin = 1.0;
        public static readonly DependencyProperty EnableRuntimeScrollingMouseProperty;

        public Chart3DControlMoveable()
            : base()
        {
            this.MouseWheel += OnMouseWheel;
            this.PreviewMouseMove += OnMouseMove;
            // The base control's own zooming is off, so zoom changes come only from OnMouseWheel.
            this.EnableRuntimeZooming = false;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            var mousePos = e.GetPosition(this);
            var shiftPressedL = Keyboard.IsKeyDown(Key.LeftShift);
            var shiftPressedR = Keyboard.IsKeyDown(Key.RightShift);
            var shiftPressed = shiftPressedL || shiftPressedR;
            if (shiftPressed && EnableRuntimeScrollingMouse)
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    var width = this.ActualWidth;
                    var height = this.ActualHeight;
                    // Pointer movement is taken as a fraction of half the control's size. Y is
                    // reversed because screen Y grows downward. On a control 400 wide, a 20 px
                    // move gives 0.1.
                    var relXMove = (mousePos.X - _oldPos.X) * 2.0 / width;
                    var relYMove = (_oldPos.Y - mousePos.Y) * 2.0 / height;
                    double zoomFactor = this.ZoomPercent;
                    // The step is divided by the zoom and turned into percent. At zoom 200, 0.1
                    // becomes 0.1 * 0.5 * 100 = 5, so panning slows as the view zooms in. The
                    // result is clamped to -100..100.
                    var scrollPercentValueX = relXMove * (100.0 / zoomFactor) * 100.0;
                    var newPercentX = this.HorizontalScrollPercent + scrollPercentValueX;
                    this.HorizontalScrollPercent = Math.Min(Math.Max(newPercentX, -100), 100);
                    var scrollPercentValueY = relYMove * (100.0 / zoomFactor) * 100.0;
                    var newPercentY = this.VerticalScrollPercent + scrollPercentValueY;
                    this.VerticalScrollPercent = Math.Min(Math.Max(newPercentY, -100), 100);
                }

                // The pan cursor shows whenever Shift is held and scrolling is enabled, even with
                // no button down. Marking the event handled keeps it from ordinary handlers
                // further along the route.
                this.Cursor = Cursors.ScrollAll;
                e.Handled = true;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                e.Handled = false;
            }

            _oldPos = mousePos;
        }

        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var ctrlPressedL = Keyboard.IsKeyDown(Key.LeftCtrl);
            var ctrlPressedR = Keyboard.IsKeyDown(Key.RightCtrl);

            var ctrlPressed = ctrlPressedL || ctrlPressedR;
            if (ctrlPressed)
            {
                var eDelta = e.Delta;
                // With a delta of 120 the factor is 1.6; with -120 it is 1 / 1.6 = 0.625. From
                // ZoomPercent 100 this gives 160 or 62.5, kept within 1..500.
                var zoomFactor = 1.0 + MouseWheelStep * Math.Abs(eDelta);
                zoomFactor = eDelta > 0 ? zoomFactor : (1.0 / zoomFactor);

                var newZoom = this.ZoomPercent * zoomFactor;
                var newZoom2 = Math.Max(ZoomMin, Math.Min(ZoomMax, newZoom));
                this.ZoomPercent = newZoom2;
                this.Cursor = Cursors.ScrollAll;
                e.Handled = true;
            }
            else
            {
                // Without Ctrl the event is not marked handled, so the wheel still reaches other
                // handlers.
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Gates the Shift-drag panning in OnMouseMove and is true unless set otherwise.
        /// </summary>
        [System.ComponentModel.Category("Navigation")]
        [System.ComponentModel.Description("Gets or sets the value specifying whether the 3D chart can be scrolled with mouse and shift by end-users.")]
        public bool EnableRuntimeScrollingMouse
        {
            get { return (bool)this.GetValue(EnableRuntimeScrollingMouseProperty); }
            set { this.SetValue(EnableRuntimeScrollingMouseProperty, value); }
        }

        static Chart3DControlMoveable()
        {
            EnableRuntimeScrollingMouseProperty = DependencyProperty.Register("EnableRuntimeScrollingMouseProperty",
                typeof(bool), typeof(Chart3DControl), new PropertyMetadata(true));
        }
    }
}
