/*
 * Exposes the shape, colors and rotation of a WPF arrow as properties on the control itself, and
 * makes the control the DataContext of its root content element so that bindings in that content
 * resolve against those properties. The four colors are dependency properties, while width,
 * height, direction and stroke thickness are plain auto-properties with no change notification.
 * ArrowPoints turns ArrowWidth and ArrowHeight into a right-pointing seven-point outline, and
 * ArrowRotationAngle gives 180 when ArrowFromRightToLeft is set.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Solnolia.Controls.Drawing
{
    /// <summary>
    /// Interaction logic for WPFArrow.xaml
    /// </summary>
    public partial class WPFArrow : UserControl
    {
        /// <summary>
        /// Registered as dependency properties so the colors can be set by binding or style; no
        /// metadata is passed, so each starts at default(Color).
        /// </summary>
        public static readonly DependencyProperty ArrowColor1Property = DependencyProperty.Register("ArrowColor1", typeof(Color), typeof(WPFArrow));
        public static readonly DependencyProperty ArrowColor2Property = DependencyProperty.Register("ArrowColor2", typeof(Color), typeof(WPFArrow));
        public static readonly DependencyProperty ArrowColorDarker1Property = DependencyProperty.Register("ArrowColorDarker1", typeof(Color), typeof(WPFArrow));
        public static readonly DependencyProperty ArrowColorDarker2Property = DependencyProperty.Register("ArrowColorDarker2", typeof(Color), typeof(WPFArrow));

        public WPFArrow()
        {
            // An ArgumentOutOfRangeException thrown while loading the XAML is written to the
            // console, and construction continues with whatever Content was created.
            try
            {
                InitializeComponent();
            }
            catch (ArgumentOutOfRangeException ex)
            {
                System.Console.WriteLine(ex);
            }

            // Only a FrameworkElement root gets this control as its DataContext; any other Content
            // keeps its inherited context.
            if (Content is FrameworkElement)
                (Content as FrameworkElement).DataContext = this;

            // Stroke thickness defaults to 2, but ArrowWidth and ArrowHeight stay 0 until set,
            // which collapses every point of ArrowPoints to the origin.
            ArrowStrokeThickness = 2;
        }

        /// <summary>
        /// Plain auto-property, so assigning it raises no change notification for ArrowPoints.
        /// </summary>
        public double ArrowWidth
        {
            get;
            set;
        }

        public double ArrowHeight
        {
            get;
            set;
        }

        public System.Windows.Media.Color ArrowColor1
        {
            get { return (System.Windows.Media.Color)GetValue(ArrowColor1Property); }
            set { SetValue(ArrowColor1Property, value); }
        }

        public System.Windows.Media.Color ArrowColor2
        {
            get { return (System.Windows.Media.Color)GetValue(ArrowColor2Property); }
            set { SetValue(ArrowColor2Property, value); }
        }

        public bool ArrowFromRightToLeft
        {
            get;
            set;
        }

        public double ArrowStrokeThickness
        {
            get;
            set;
        }

        public System.Windows.Media.Color ArrowColorDarker1
        {
            get { return (System.Windows.Media.Color)GetValue(ArrowColorDarker1Property); }
            set { SetValue(ArrowColorDarker1Property, value); }
        }

        public System.Windows.Media.Color ArrowColorDarker2
        {
            get { return (System.Windows.Media.Color)GetValue(ArrowColorDarker2Property); }
            set { SetValue(ArrowColorDarker2Property, value); }
        }

        /// <summary>
        /// Computed on each read from the flag: 180 degrees when ArrowFromRightToLeft is true,
        /// otherwise 0.
        /// </summary>
        public double ArrowRotationAngle
        {
            get
            {
                double fAngle = 0;
                if (ArrowFromRightToLeft == true)
                    fAngle = 180;
                return fAngle;
            }
        }

        public System.Windows.Media.PointCollection ArrowPoints
        {
            get
            {
                // Builds a new collection on every read. The shaft runs from x 0 to the middle
                // between 0.29 and 0.71 of the height, and the head spans the full height to a tip
                // at (ArrowWidth, half the height). For width 100 and height 50 the points are
                // (0,14.5), (50,14.5), (50,0), (100,25), (50,50), (50,35.5), (0,35.5).
                double fWidth = ArrowWidth;
                double fHeight = ArrowHeight;

                double fMiddleWidth = fWidth / 2;
                double fArrowHeadHeight = fWidth;
                // The factors are float literals widened to double, so they are close to but not
                // exactly 0.29 and 0.71; these values are used as y-coordinates.
                double fArrowHeadWidth = fHeight * 0.290000007f;
                double fArrowHeadMiddleHeight = fHeight * 0.5f;
                double fArrowEndRightHeight = fHeight * 0.709999978f;
                double fArrowEndBottomWidth = fHeight;

                PointCollection points = new PointCollection
                {
                    new System.Windows.Point(0, fArrowHeadWidth),
                    new System.Windows.Point(fMiddleWidth, fArrowHeadWidth),
                    new System.Windows.Point(fMiddleWidth, 0),
                    new System.Windows.Point(fArrowHeadHeight, fArrowHeadMiddleHeight),
                    new System.Windows.Point(fMiddleWidth, fArrowEndBottomWidth),
                    new System.Windows.Point(fMiddleWidth, fArrowEndRightHeight),
                    new System.Windows.Point(0, fArrowEndRightHeight)
                };

                return points;
            }
        }
    }
}
