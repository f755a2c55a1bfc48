/*
 * Turns a bound value into a Visibility for one-way WPF bindings. Only a boxed true gives Visible.
 * False, null and any value that is not a bool give Collapsed.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public class ConverterBoolToVisibility : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            return (o as bool?).GetValueOrDefault() ? Visibility.Visible : Visibility.Collapsed;
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Konverter Objekt")]
        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            // Converting back always throws, so a binding using this converter has to be one-way.
            throw new NotSupportedException();
        }
    }
}
