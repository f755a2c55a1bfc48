using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Solnolia.Common.CodeGen
{
	/// <summary>
	/// Interface for Code Generators
	/// </summary>
	public interface ICodeGenerator
	{
		/// <summary>
		/// Gets the filenames of the generated files without generating the code
		/// </summary>
		/// <param name="targetDir">Directory for the export</param>
		/// <returns>List of FileInfo object of the generated files</returns>
		List<FileInfo> GetGeneratedFileNames(DirectoryInfo targetDir);

		/// <summary>
		/// Generates programming language file(s) e.g. CPP or STX files from one or more HWConfigXX.xml
		/// </summary>
		/// <param name="hwConfigXml">
		/// A dictionary of XmlDocuments with version as key. In most cases 
		/// this dictionary contains only one document with Version == JetBaseComponentInfo.BaseVersion
		/// </param>
		/// <param name="targetDir">Directory for the generated file(s)</param>
		/// <returns>List of FileInfo objects for the generated file(s)</returns>
		List<FileInfo> GenerateCode(IDictionary<System.Version, XmlDocument> hwConfigXml, DirectoryInfo targetDir);
	}
}
