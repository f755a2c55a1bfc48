/*
 * Wraps a bound Color in a SolidColorBrush for one-way bindings and uses light gray when the value
 * is not a Color. A static helper also builds a horizontal gradient brush from one color.
 * Converting back throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public class ConverterColorToBrush : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            // A new brush is created on each call. Null or a value of any other type falls back to
            // Colors.LightGray.
            return new SolidColorBrush(o is Color ? (Color)o : Colors.LightGray);
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Konverter Objekt")]
        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// generates a gradient brush from color
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static System.Windows.Media.Brush CreateGradientBrush(Color color)
        {
            var colorMid = Color.FromArgb((byte)(color.A >> 1), color.R, color.G, color.B);   // half-transparent color for the gradient middle
            // The gradient runs left to right across the vertical middle. It is full color at both
            // ends and half the alpha at 40 percent. For example, an alpha of 255 gives 127 in the
            // middle (255 >> 1).
            return new LinearGradientBrush
            {
                StartPoint = new Point(0, 0.5),
                EndPoint = new Point(1, 0.5),
                GradientStops =
                        {
                            new GradientStop(color, 0),
                            new GradientStop(colorMid, 0.4),
                            new GradientStop(color, 1),
                        }
            };
        }
    }
}
