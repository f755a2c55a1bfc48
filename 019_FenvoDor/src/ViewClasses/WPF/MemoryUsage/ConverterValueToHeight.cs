/*
 * Scales a value against a maximum into a height, from three bound values: the value, the maximum
 * and the available height. An offset taken from the converter parameter is then added.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public class ConverterValueToHeight : IMultiValueConverter
    {
        public object Convert(object[] o, Type type, object parameter, CultureInfo culture)
        {
            double result = 0;

            try
            {
                var value = System.Convert.ToInt64(o[0]);
                var max = System.Convert.ToInt64(o[1]);
                // A height that is not a double falls back to 1, so the result is then only the
                // value's fraction of the maximum.
                var maxHeight = o[2] is double ? (double)o[2] : 1d;
                // For example, value 25, max 100 and height 200 give 50. A maximum of 0 or less
                // gives 0.
                result = max <= 0 ? 0 : maxHeight * value / max;
                // A GridLength parameter adds its Value. Any other non-null parameter is parsed as
                // a whole number, so "5" adds 5 and "5.5" fails.
                if (parameter is GridLength)
                {
                    var lenght = (GridLength)parameter;
                    result += lenght.Value;
                }
                else if (parameter != null)
                {
                    var adder = long.Parse(parameter.ToString());
                    result += adder;
                }
            }
            catch (Exception ex)
            {
                // On failure the height computed so far is returned. It is 0 if the scaling itself
                // failed, or the scaled height without the offset if only the parameter failed.
                Trace.WriteLine(ex.ToString());
            }

            return result;
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Konverter Objekt")]
        public object[] ConvertBack(object o, Type[] type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
