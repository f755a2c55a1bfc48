/*
 * Shows a bound bus node's Name in a one-way binding; any other value, including null, yields an
 * empty string, and converting back throws NotSupportedException.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;
using Solnolia.Common.Hardware;

namespace Solnolia.Controls.Jet32;

public class NetworkNodeToNameConverter : IValueConverter
{
	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter of interface.")]
	public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
		// A null Name is returned as it stands.
		return o is IBusNode busNode ? busNode.Name : string.Empty;
	}

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter of interface.")]
	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
