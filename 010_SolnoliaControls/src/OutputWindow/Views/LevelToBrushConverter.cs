/*
 * WPF value converter that picks a brush from a log level's string form: Error is red, Warning
 * orange and Info black.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Solnolia.Controls.OutputWindow.Views
{
  public class LevelToBrushConverter : IValueConverter
  {
    private static readonly Dictionary<string, Brush> map = new Dictionary<string, Brush>()
    {
      { "Error",   Brushes.Red },
      { "Warning", Brushes.Orange },
      { "Info",    Brushes.Black }
    };

    public object Convert(object o, Type type, object parameter, CultureInfo culture)
    {
      string level = o != null ? o.ToString() : null;
      if (level == null)
        level = "";

      switch (level)
      {
        case "Error":
        case "Warning":
        case "Info":
          return map[level];
        // Any other level, including null (turned into an empty string above), falls back to the
        // Info brush, so the dictionary lookup never misses.
        default:
          return map["Info"];
      }
    }

    public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
