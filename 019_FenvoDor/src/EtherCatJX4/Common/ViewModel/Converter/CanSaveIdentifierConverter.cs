/*
 * WPF value converter that turns a string into whether IdentifierValidator accepts it with the
 * limit 15. Any other value passes through unchanged, and ConvertBack returns its input as it is.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Solnolia.Common.Validator;

namespace FenvoDor.EtherCatJX4.Common.ViewModel.Converter
{
    public class CanSaveIdentifierConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is string namespacePath)
            {
                return IdentifierValidator.IsValid(namespacePath, 15);
            }

            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
