/*
 * Maps a numeric value to the one IJetEnumOption in a bound list whose Value matches it, and maps
 * a chosen option back to its number. Convert expects exactly two values: a convertible number,
 * then the option list; ConvertBack writes the option's Value into the first slot and null into
 * the second.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.DataTypes;
using System.Globalization;
using System.Windows.Data;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
    public class IntValueToEnumOptionConverterConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value.Length != 2 || value[0] == null || !typeof(IConvertible).IsAssignableFrom(value[0].GetType()))
            {
                return null;
            }
            var source = value[1] as IEnumerable<IJetEnumOption>;
            var intValue = System.Convert.ToInt32(value[0]);

            if (source == null)
                return null;

            // Gives null when no option matches; SingleOrDefault throws if two options share the
            // same Value.
            return source.SingleOrDefault(o => o.Value == intValue);
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            var enumOption = value as IJetEnumOption;
            return enumOption != null ? new object[] {enumOption.Value, null} : new object[2];
        }
    }
}
