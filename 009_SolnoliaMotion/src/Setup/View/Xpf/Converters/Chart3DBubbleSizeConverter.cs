/*
 * A multi-value converter that sizes chart bubbles from a clamp flag, a point count, and a minimum
 * and maximum. An optional bool parameter scales the size by 1.5.
 */
using System;
using System.Windows.Data;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
    public class Chart3DBubbleSizeConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (values.Length == 4)
            {
                if (values[0] is bool _clampRelativeSize)
                {
                    if (values[1] is double _pointCount)
                    {
                        if (values[2] is double _minimum)
                        {
                            if (values[3] is double _maximum)
                            {
                                bool _curvePossessesClampedPoints = false;
                                if (parameter is bool clampedPointCurvePossessed)
                                    _curvePossessesClampedPoints = clampedPointCurvePossessed;

                                // Example: 100 points over a range of 0 to 2000 give
                                // clampedPercent 1 and a size of 100, or 150 with the parameter
                                // true. Without relative clamping the result is 20 times larger,
                                // 2000.
                                double _range = _maximum - _minimum;

                                var _correctionFactor = _curvePossessesClampedPoints ? 1.5 : 1;
                                double _clampedPercent = 100 / _pointCount * _range / 2000;
                                double _size = 100 * _clampedPercent * _correctionFactor;

                                if (!_clampRelativeSize)
                                    return _size*20;

                                return _size;
                            }
                        }
                    }
                }
            }

            // Any input that is not exactly four values of types bool, double, double, double
            // falls back to a size of 10.
            return 10;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
