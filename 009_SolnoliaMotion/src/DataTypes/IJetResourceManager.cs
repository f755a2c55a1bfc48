/*
 * Returns localized strings by label number or name, optionally for a culture.
 */
using System.Globalization;

namespace Solnolia.Motion.DataTypes
{
	public interface IJetResourceManager
	{
		string GetString(int labelNo);
		string GetString(string name);
		string GetString(int labelNo, CultureInfo cultureInfo);
		string GetString(string name, CultureInfo cultureInfo);
	}
}
