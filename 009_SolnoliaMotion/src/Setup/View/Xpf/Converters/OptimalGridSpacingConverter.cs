/*
 * Picks a grid step for a min/max pair that yields about four intervals, rounded to 1, 2, 5 or 10
 * times a power of ten.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Solnolia.Motion.Setup.View.Xpf.Controls;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
    public class OptimalGridSpacingConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length == 2)
            {
                if (values[0] is double min && values[1] is double max)
                {
                    double range = max - min;
                    // An empty or inverted range, and input that is not two doubles, falls back to
                    // a spacing of 1.
                    if (range <= 0)
                        return 1.0;

                    double roughSpacing = range / 4;

                    // Example: a range of 730 gives a rough spacing of 182.5, magnitude 100 and
                    // normalized 1.825, which rounds to 2 for a spacing of 200. A range of 37
                    // gives 9.25, which rounds up to 10.
                    double magnitude = Math.Pow(10, Math.Floor(Math.Log10(roughSpacing)));

                    double normalized = roughSpacing / magnitude;

                    if (normalized < 1.5)
                        normalized = 1;
                    else if (normalized < 3)
                        normalized = 2;
                    else if (normalized < 7)
                        normalized = 5;
                    else normalized = 10;

                    return normalized * magnitude;
                }
            }

            return 1.0;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
