/*
 * COM contract for a dialog about a library the project lacks. The caller's choices come back
 * through the three out parameters, and the method also returns a bool.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Dialogs
{
	[Guid("3681B884-DAA5-48B2-B67F-DE48B72CC636")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface IInstalMissingLibraryAdapter
	{	
		bool ShowInstallMissingLibraryDialog(long hOwner,
			bool bInVisible, 
			string strLibraryDirectoryPath,
			string strProject,
			string strNotAvailableLib,
			out bool bInstallLibrary,
			out bool bUseLatest,
			out string strLibToUse);
	}
}
