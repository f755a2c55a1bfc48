/*
 * Formats a bound byte count as display text through MemoryUsageDetail.ToString for one-way
 * bindings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public class ConverterByteCountToString : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            try
            {
                // System.Convert.ToInt64 accepts the numeric types and numeric strings. A null
                // value converts to 0.
                return MemoryUsageDetail.ToString(System.Convert.ToInt64(o));
            }
            catch (Exception ex)
            {
                // A value that cannot be converted shows the exception message as its text instead
                // of breaking the binding.
                return ex.Message;
            }
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Konverter Objekt")]
        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
