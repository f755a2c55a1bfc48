/*
 * Shows an element only when a bound number is greater than 2 and collapses it otherwise.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public class ConverterHeightToVisibility : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            var result = Visibility.Collapsed;

            try
            {
                // Exactly 2 counts as too small: 2.0 gives Collapsed and 2.5 gives Visible. Null
                // converts to 0 and so collapses.
                result = (System.Convert.ToDouble(o) > 2d) ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                // A value that cannot be converted is only traced, and the Collapsed default is
                // returned.
                Trace.WriteLine(ex.ToString());
            }

            return result;
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Konverter Objekt")]
        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
