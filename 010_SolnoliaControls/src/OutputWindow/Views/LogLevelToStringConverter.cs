/*
 * WPF value converter that turns a LogLevel into its text from the project's localized resources,
 * for Error, Warning, Info, Verbose and Debug.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;
using Solnolia.Common.LoggerClient;
using Solnolia.Controls.Properties;

namespace Solnolia.Controls.OutputWindow.Views
{
  /// <summary>
  /// Provide the localized text for LogLevel 
  /// </summary>
  public class LogLevelToStringConverter : IValueConverter
  {
    /// <summary>
    /// The table is filled from the resource strings once, when the static field is initialized.
    /// </summary>
    private static readonly Dictionary<LogLevel, string> map = new Dictionary<LogLevel, string>()
    {
      { LogLevel.Error,   Properties.Resources.LogLevel_Error   },
      { LogLevel.Warning, Properties.Resources.LogLevel_Warning },
      { LogLevel.Info,    Properties.Resources.LogLevel_Info    },
      { LogLevel.Verbose, Properties.Resources.LogLevel_Verbose },
      { LogLevel.Debug,    Properties.Resources.LogLevel_Debug    }
    };

    public object Convert(object o, Type type, object parameter, CultureInfo culture)
    {
      // Any value that is not a LogLevel, including null, yields an empty string; a LogLevel
      // without a table entry would throw KeyNotFoundException.
      if (o is LogLevel)
        return map[(LogLevel) o];
      else
        return string.Empty;
    }

    public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
