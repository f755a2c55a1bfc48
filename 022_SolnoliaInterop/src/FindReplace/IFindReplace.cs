/*
 * COM contract for file-wide find, replace and identifier rename. Each method returns an int and
 * passes its result lines out as a string array, which COM interop marshals as a SAFEARRAY by
 * default.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.FindReplace
{
	[Guid("0D369F6C-6067-4A82-8BAC-9A0521BAB58E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IFindReplace
	{
		/// <summary>
		/// fileType is a plain int, so its meaning is agreed with the native side rather than set
		/// by an enum here.
		/// </summary>
		int FindAll(string file, int fileType, string what, bool matchCase, bool wholeWords, bool useRegEx, out string[] arrResultLines);
		int ReplaceAll(string file, int fileType, string what, string by, bool matchCase, bool wholeWords, bool useRegEx, out string[] arrResultLines);
		int RenameIdentifier(string file, string ident, string newIdent, bool findRef, bool justCheckWriteProtection, out string[] arrResultLines);
	}
}
