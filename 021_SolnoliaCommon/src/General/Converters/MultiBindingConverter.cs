using System;
using System.Linq;
using System.Windows.Data;

namespace Solnolia.Common.General.Converters;

/// <summary>
/// Multi-binding counterpart of BooleanConverter: True when every bound value is the bool true,
/// else False.
/// </summary>
public class MultiBindingConverter<T> : IMultiValueConverter
{
    public MultiBindingConverter(T trueValue, T falseValue)
    {
        True = trueValue;
        False = falseValue;
    }

    public T True { get; set; }
    public T False { get; set; }

    public virtual object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        return values != null && values.All(v => v is bool b && b) ? True : False;
    }

    public virtual object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
