/*
 * WPF value converter that returns true for an even Int32 (4 gives true, 3 gives false). Any other
 * value passes through unchanged, and ConvertBack returns its input.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace FenvoDor.EtherCatJX4.Common.ViewModel.Converter
{
    public class IsOddConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Int32 counter)
            {
                return (counter % 2) == 0;
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
