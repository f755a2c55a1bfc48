/*
 * Turns a bound bus node into display text for its IP address, and falls back to "---" when the
 * value is not an IBusNode or its connection parameters are not Ethernet; the binding is one-way,
 * so ConvertBack throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;
using Solnolia.Common.Hardware;
using static Solnolia.Common.Jet32.JetConnectionParam;

namespace Solnolia.Controls.Jet32;

public class NetworkNodeToIpConverter : System.Windows.Data.IValueConverter
{
	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter of interface.")]
	public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
		if (o is IBusNode busNode && busNode.ConnectionParam is Ethernet eth)
		{
			return eth.IP.ToString();
		}

		return "---";
	}

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter of interface.")]
	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
