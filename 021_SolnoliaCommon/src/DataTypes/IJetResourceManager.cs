using System.Globalization;

namespace Solnolia.Common.DataTypes
{
	/// <summary>
	/// Interface to read resource files with CI id and corresponding names in their elements
	/// </summary>
	public interface IJetResourceManager
	{
		/// <summary>
		/// read CI names from resource file
		/// </summary>
		/// <param name="labelNo">CI number of name</param>
		/// <returns>Name as string. If entry or resource file doesn't exist, return value starts with prefix "***ERROR"</returns>
		string GetString(int labelNo);

		/// <summary>
		/// read named name from resource file
		/// </summary>
		/// <param name="name">name of enumeration</param>
		/// <returns>Name as string. If entry or resource file doesn't exist, return value starts with prefix "***ERROR"</returns>
		string GetString(string name);

		/// <summary>
		/// read CI names from resource file with applied cultureInfo. This method allows to retrieve (language) specific resources from resource file.
		/// </summary>
		/// <param name="labelNo">CI number of name</param>
		/// <param name="cultureInfo">specifies localization</param>
		/// <returns>Name as string. If entry or resource file doesn't exist, return value starts with prefix "***ERROR"</returns>
		string GetString(int labelNo, CultureInfo cultureInfo);

		/// <summary>
		/// read named name from resource file with applied cultureInfo. This method allows to retrieve (language) specific resources from resource file.
		/// </summary>
		/// <param name="name">name of enumeration</param>
		/// <param name="cultureInfo">specifies localization</param>
		/// <returns>Name as string. If entry or resource file doesn't exist, return value starts with prefix "***ERROR"</returns>
		string GetString(string name, CultureInfo cultureInfo);
	}
}
