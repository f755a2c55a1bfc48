/*
 * Binding converter that negates a bool in both directions. Any input that is not a bool,
 * including null, yields false rather than an error.
 */
using System;
using System.Windows.Data;
using System.Windows;

namespace Solnolia.Motion.Setup.View.Wpf.Resources
{
    public class BoolInverterConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is bool)
            {
                bool test = (bool)value;

                return !test;
            }

            // Non-bool input gives false in both directions, not the inverse of some default.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is bool)
            {
                bool test = (bool)value;

                return !test;
            }

            return false;
        }
    }
}
