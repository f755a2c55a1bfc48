/*
 * Maps a bound value onto one of two values of type T for WPF bindings, and maps a value back to a
 * bool by comparing it with True.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;

public class BooleanConverter<T> : IValueConverter
{
  public BooleanConverter(T trueValue, T falseValue)
  {
    True = trueValue;
    False = falseValue;
  }

  public T True { get; set; }
  public T False { get; set; }

  public bool AllowEmptyValueTypes { get; set; }

  public virtual object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
  {
    // A bool always selects True or False, whatever AllowEmptyValueTypes is set to.
    if (value is bool @switch)
      return @switch ? True : False;

    // With this flag on, any non-null value that is not a bool maps to True; null still maps to
    // False.
    if (AllowEmptyValueTypes)
    {
      var stringValue = value as string;
      if (stringValue != null && stringValue.Length > 0)
        return True;

      if (value != null)
        return True;
    }

    return False;
  }

  public virtual object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
  {
    // Only a value of type T that equals True gives true; anything else, null included, gives
    // false.
    return value is T && EqualityComparer<T>.Default.Equals((T)value, True);
  }
}
