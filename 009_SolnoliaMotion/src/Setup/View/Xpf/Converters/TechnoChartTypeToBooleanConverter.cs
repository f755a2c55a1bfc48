/*
 * Tells whether a TechnoChartTypes value equals the TechnoChartTypes given as the binding
 * parameter, and can invert the answer. It answers only bool or bool? targets and returns null for
 * other targets or inputs; converting back is not supported.
 */
using Solnolia.Motion.Setup.View.Xpf.ViewModels;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
    public class TechnoChartTypeToBooleanConverter : IValueConverter
    {
        public bool Invert { get; set; }
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (targetType == typeof(bool) || targetType == typeof(bool?))
            {
                if (value is TechnoChartTypes selectedValue)
                {
                    if (parameter is TechnoChartTypes compareValue)
                    {
                        // The == is evaluated before ^, so the comparison is XORed with Invert:
                        // equal values give true, or false when Invert is set.
                        return selectedValue == compareValue ^ Invert;
                    }
                }
            }
            return null;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
