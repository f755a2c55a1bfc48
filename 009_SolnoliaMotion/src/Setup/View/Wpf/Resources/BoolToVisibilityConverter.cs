/*
 * Binding converter that turns true into Visible and false into Hidden, which keeps the element's
 * layout space, unlike Collapsed. Non-bool input also gives Hidden. Only one-way bindings work,
 * because ConvertBack throws.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is bool)
            {
                bool test = (bool)value;

                return test ? Visibility.Visible : Visibility.Hidden;
            }

            return Visibility.Hidden;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
