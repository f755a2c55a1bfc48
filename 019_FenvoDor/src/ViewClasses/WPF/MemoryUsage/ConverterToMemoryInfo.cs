/*
 * Builds the text for a memory amount from two bound values, the amount and its maximum. The text
 * is a percentage followed by the formatted byte count.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public class ConverterToMemoryInfo : IMultiValueConverter
    {
        public object Convert(object[] o, Type type, object parameter, CultureInfo culture)
        {
            string result;

            try
            {
                var value = System.Convert.ToInt64(o[0]);
                var max = System.Convert.ToInt64(o[1]);

                // For example, 512 of 2048 gives "25% (…)", with the part in parentheses from
                // MemoryUsageDetail.ToString. A maximum of 0 gives an empty string instead of a
                // percentage.
                result = max == 0 ? string.Empty : string.Format("{0:0.##}% ({1})", 100d * value / max, MemoryUsageDetail.ToString(value));
            }
            catch (Exception ex)
            {
                // Fewer than two values or input that cannot be converted shows the exception
                // message as the text.
                result = ex.Message;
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
