/*
 * WPF value converter that colours an event source name by looking up the bound value's string
 * form in a fixed table, with gray for any source not listed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Solnolia.Controls.OutputWindow.Views
{
  public class EventSourceToBrushConverter : IValueConverter
  {
    private static readonly Dictionary<string, Brush> map = new Dictionary<string, Brush>()
    {
      { "MCX",         Brushes.Black },
      { "JSON",        Brushes.Red   },
      { "STX-TRACE",   Brushes.Green }
    };

    public object Convert(object o, Type type, object parameter, CultureInfo culture)
    {
      string source = o != null ? o.ToString() : null;
      // A null value becomes an empty string, which has no table entry, so it also gets gray.
      if (source == null)
        source = "";

      if (!map.ContainsKey(source))
        return Brushes.Gray;
      else
        return map[source];
    }

    public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
