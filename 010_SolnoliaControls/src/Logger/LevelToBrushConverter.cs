/*
 * Chooses a foreground brush for a log level by its string form: red for Error, orange for
 * Warning, and black for Info and for any other value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace Solnolia.Controls.Logger;

public class LevelToBrushConverter : IValueConverter
{
	private static readonly Dictionary<string, Brush> map = new Dictionary<string, Brush>
	{
		{ "Error", Brushes.Red },
		{ "Warning", Brushes.Orange },
		{ "Info", Brushes.Black }
	};

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter name per definition.")]
	public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
		// Null becomes an empty string and falls through to the default case, so it also gets
		// black.
		var level = o?.ToString() ?? "";
		switch (level)
		{
			case "Error":
			case "Warning":
			case "Info":
				return map[level];
			default:
				return map["Info"];
		}
	}

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter name per definition.")]
	public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
