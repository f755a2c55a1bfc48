using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Solnolia.Motion.Setup.View.Wpf.DataItem
{
    /// <summary>
    /// Text of ValueEditorDouble's multi-binding: the value (first binding) shown in the editor's
    /// FormatString (second binding); typed text goes back to the value only.
    /// </summary>
    public class ValueFormatMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values.Length < 1 || !(values[0] is double value))
                return string.Empty;
            var format = values.Length > 1 ? values[1] as string : null;
            return value.ToString(string.IsNullOrEmpty(format) ? "G" : format, culture);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            var text = value as string;
            object result = double.TryParse(text, NumberStyles.Float, culture, out double d) ? d : DependencyProperty.UnsetValue;
            return new[] { result, Binding.DoNothing };
        }
    }
}
