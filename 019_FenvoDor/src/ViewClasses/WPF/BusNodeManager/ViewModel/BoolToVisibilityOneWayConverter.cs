/*
 * One-way WPF converter that maps true to Visible and anything else, including null or non-bool
 * values, to Hidden, which keeps layout space unlike Collapsed.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.BusNodeManager.ViewModel
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public sealed class BoolToVisibilityOneWayConverter : IValueConverter
    {
        public object Convert(object o, Type type, object parameter,
            System.Globalization.CultureInfo culture)
        {
            return o is bool b && b ? Visibility.Visible : Visibility.Hidden;
        }

        public object ConvertBack(object o, Type type, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
