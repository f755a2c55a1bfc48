/*
 * WPF value converter that maps a log level's string form to the pack URI of its icon. The static
 * constructor builds the three URIs once for all instances.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace Solnolia.Controls.OutputWindow.Views
{
  public class LevelToImageConverter : IValueConverter
  {
    private static readonly Dictionary<string, string> map;

    static LevelToImageConverter()
    {
      map = new Dictionary<string, string>();
      // Each URI is parsed as absolute and stored as its string form, so the binding receives text
      // rather than an image object.
      map.Add("Error", new Uri("pack://application:,,,/JetControls;component/Resources/Failure.png", UriKind.Absolute).ToString());
      map.Add("Warning", new Uri("pack://application:,,,/JetControls;component/Resources/Warning.png", UriKind.Absolute).ToString());
      map.Add("Info", new Uri("pack://application:,,,/JetControls;component/Resources/Info.png", UriKind.Absolute).ToString());
    }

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
        // Unknown levels and null fall back to the Info icon, so the lookup always finds a key.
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
