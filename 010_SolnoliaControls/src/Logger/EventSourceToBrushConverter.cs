/*
 * Picks a text colour for a log event source by its string form: known sources get their own
 * brush, and anything else is drawn gray, including null, which becomes an empty string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;

namespace Solnolia.Controls.Logger;

public class EventSourceToBrushConverter : IValueConverter
{
	private static readonly Dictionary<string, Brush> map = new Dictionary<string, Brush>
	{
		{ "MCX", Brushes.Black },
		{ "JSON", Brushes.Red },
		{ "STX-TRACE", Brushes.Green }
	};

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter name per definition.")]
	public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
		var source = o?.ToString() ?? "";
		// The lookup is case-sensitive, so "json" yields gray rather than red.
		return !map.ContainsKey(source) ? Brushes.Gray : map[source];
	}

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter name per definition.")]
	public object ConvertBack(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
