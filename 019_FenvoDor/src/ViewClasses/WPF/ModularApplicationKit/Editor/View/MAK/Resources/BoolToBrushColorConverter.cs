/*
 * Maps the exact strings "true" and "false" from a WPF binding to two fixed Color values, and
 * returns White for any other input; the result is a Color struct, not a Brush.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace FenvoDor.ViewClasses.WPF.ModularApplicationKit.Editor.View.MAK.Resources
{
    public class BoolToBrushColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Assuming the input value is a string ("true" or "false") to decide the color
            if (value is string strValue)
            {
                // Matching is case-sensitive and exact, so "True" or " true" goes to the default
                // case and yields White.
                switch (strValue)
                {
                    case "true":
                        // Use the converted value if it's a Color
                        object convertedColorTrue = ColorConverter.ConvertFromString("#FF3F8A3F");
                        if (convertedColorTrue is Color)
                        {
                            return convertedColorTrue;
                        }
                        // Reached only if parsing gives something other than a Color; the break
                        // then leads to the final White return.
                        break;

                    case "false":
                        // Use the converted value if it's a Color
                        object convertedColorFalse = ColorConverter.ConvertFromString("#FF7F7F7F");
                        if (convertedColorFalse is Color)
                        {
                            return convertedColorFalse;
                        }
                        break;
                    default:
                        return Colors.White;
                }
            }
            // Also covers null and any non-string value, such as a boxed bool.
            return Colors.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
