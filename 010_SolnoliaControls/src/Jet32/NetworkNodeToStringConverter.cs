/*
 * Builds one label from a bus node's name and IP address for one-way binding, in the form "Name
 * (IP: address)"; a non-Ethernet node gets "---" in place of the address, and any value that is
 * not a node gives an empty string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Data;
using Solnolia.Common.Hardware;
using static Solnolia.Common.Jet32.JetConnectionParam;

namespace Solnolia.Controls.Jet32;

public class NetworkNodeToStringConverter : IValueConverter
{
	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter of interface.")]
	public object Convert(object o, Type type, object parameter, System.Globalization.CultureInfo culture)
	{
		var displayText = string.Empty;

		if (o is IBusNode busNode)
		{
			var eth = busNode.ConnectionParam as Ethernet;

			// For example, a node named "A" without Ethernet parameters renders as "A (IP: ---)".
			var ip = eth == null ? "---" : eth.IP.ToString();
			displayText = $"{busNode.Name} (IP: {ip})";
		}

		return displayText;
	}

	[SuppressMessage("Style", "IDE1006:Benennungsstile", Justification = "Parameter of interface.")]
	public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
	{
		throw new NotSupportedException();
	}
}
