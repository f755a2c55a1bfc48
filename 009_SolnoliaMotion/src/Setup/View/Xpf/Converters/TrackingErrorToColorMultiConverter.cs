/*
 * Picks a brush from three bound values: an int bit mask, a tracking error and an error limit.
 * Only when the mask equals 3 is the color taken from the error-to-limit ratio. Any other mask, or
 * any failure while reading the values, leaves the brush gray.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using System.Windows.Media;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
    internal class TrackingErrorToColorMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            SolidColorBrush retColor = Brushes.Gray;
            try
            {
                // These are unboxing casts, so the values must be exactly int and double; a null,
                // a mismatched type or fewer than three values throws, and the empty catch keeps
                // gray.
                var bitMask = (int)values[0];
                var trackingError = (double)values[1];
                // The limit is floored at 0.00001 so a zero or negative limit cannot divide by
                // zero; with limit 1.0, an error of 0.6 gives green, 0.9 gives yellow and 1.0
                // gives red.
                var error = Math.Max((double)values[2], 0.00001);

                var percentage = trackingError / error;
                if (bitMask == 3)
                {
                    if (percentage <= 0.75) //green
                    {
                        retColor = Brushes.Green;
                    }
                    else if (percentage < 1.0) //yellow
                    {
                        retColor = Brushes.Yellow;
                    }
                    else
                    {
                        retColor = Brushes.Red;
                    }
                }
            }
            catch (Exception)
            {
            }

            return retColor;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
