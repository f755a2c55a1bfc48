/*
 * Links a uint property to a text field. Convert shows the value through ToString. ConvertBack
 * parses text into a uint and gives 0u for empty, non-string or unparsable input: "12a" becomes 0,
 * while null stays null.
 */
using System;


using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace Solnolia.Controls.WPF
{
   public class StringToUintConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
       {
           if (value == null)
               return null;

           return value.ToString();
       }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
       {
           if (value == null)
               return null;

           if (!string.IsNullOrEmpty(value as string))
           {
               uint number;
               if (!uint.TryParse(value as string, out number))
                   return 0u;

               return number;
           }

           return 0u;
       }

    }
}
