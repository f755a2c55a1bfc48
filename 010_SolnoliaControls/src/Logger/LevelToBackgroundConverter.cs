/*
 * Gives each log level a faint background tint by its string form, so an enum value converts by
 * its name; unknown levels and null fall back to the transparent Info brush.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace Solnolia.Controls.Logger;

public class LevelToBackgroundConverter : IValueConverter
{
	private static readonly Dictionary<string, Brush> map = new Dictionary<string, Brush>
	{
		{ "Error", new SolidColorBrush(Color.FromArgb(32, 255, 0, 0)) },
		{ "Warning", new SolidColorBrush(Color.FromArgb(32, 240, 160, 12)) },
		{ "Info", Brushes.Transparent }
	};

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter name per definition.")]
	public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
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
