/*
 * Maps a log level to the pack URI string of its icon, built once in the static constructor.
 * Error, Warning and Info each have an image in the JetControls assembly resources, and every
 * other value, including null, gets the Info icon.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;

namespace Solnolia.Controls.Logger;

public class LevelToImageConverter : IValueConverter
{
	private static readonly Dictionary<string, string> map;

	static LevelToImageConverter()
	{
		map = new Dictionary<string, string>();
		// Each URI is parsed as absolute and then stored as text, so the converter returns a
		// string, not an image object.
		map.Add("Error", new Uri("pack://application:,,,/JetControls;component/Resources/Failure.png", UriKind.Absolute).ToString());
		map.Add("Warning", new Uri("pack://application:,,,/JetControls;component/Resources/Warning.png", UriKind.Absolute).ToString());
		map.Add("Info", new Uri("pack://application:,,,/JetControls;component/Resources/Info.png", UriKind.Absolute).ToString());
	}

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
