namespace FenvoDor.ViewClasses.WPF.EtherCAT
{
  using System;
  using System.Globalization;
  using System.Linq;
  using System.Windows.Data;

  /// <summary>
  /// Multi-value converter that returns true when all convertible values are true.
  /// </summary>
  public class ConverterMultiBooleanAnd : IMultiValueConverter
  {
    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
      // Values that are not IConvertible, such as DependencyProperty.UnsetValue, are skipped. If
      // every value is skipped, the result is true.
      return values.OfType<IConvertible>().All(System.Convert.ToBoolean);
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
