/*
 * Inverts a bool in both binding directions: false gives true and true gives false. Null gives
 * false; any other non-null value must be a bool for the cast.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Converter
{
  public class MandatoryInvertConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return value != null && !(bool)value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return value != null && !(bool)value;
    }
  }
}
