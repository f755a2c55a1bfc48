/*
 * Maps a value to Visibility: null or an empty string gives Hidden, which still reserves layout
 * space, and any other value gives Visible. ConvertBack negates a bool, with false for null.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace FenvoDor.ViewClasses.WPF.GenericEtherCAT.Converter
{
  public class ExcludedByVisibilityConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      if (value == null)
      {
        return Visibility.Hidden;
      }
      if (value is string str && string.IsNullOrEmpty(str))
      {
        return Visibility.Hidden;
      }

      return Visibility.Visible;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      return value != null && !(bool)value;
    }
  }
}
