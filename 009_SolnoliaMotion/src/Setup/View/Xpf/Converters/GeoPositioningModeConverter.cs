/*
 * Converts between an integer mode and the matching option of the MCGeoPositioningModes enum,
 * which is looked up once by name when the type is initialized.
 */
using System;
using System.Windows.Data;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;

namespace Solnolia.Motion.Setup.View.Xpf.Converters
{
  public class GeoPositioningModeConverter : IValueConverter
  {
    private static readonly IJetEnumItem enumGeoPositioningModes = ZenriLixEnums.Get().GetEnumItem("MCGeoPositioningModes");

    public GeoPositioningModeConverter()
    { }

    public virtual object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
    {
      // A value that is not a boxed int, null included, is looked up as -1.
      int? data = o as int?;
      return GeoPositioningModeConverter.enumGeoPositioningModes.GetOption(data.GetValueOrDefault(-1));
    }

    public virtual object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
    {
      // Anything that is not an IJetEnumOption converts back to null.
      return (o as IJetEnumOption)?.Value;
    }
  }
}
