/*
 * A binding converter that shows an element only when the bound value is a non-empty string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Solnolia.Controls.ToolBar
{
    public class StringToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            #region Mensaje
            // Whitespace counts as content, so " " gives Visible while "" gives Collapsed; null
            // and non-string values also give Collapsed.
            if (value is string message)
            {
                return string.IsNullOrEmpty(message) ? Visibility.Collapsed : Visibility.Visible;
            }

            #endregion

            return Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
