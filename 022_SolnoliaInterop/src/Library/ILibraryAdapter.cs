/*
 * COM contract that builds a library from a project in one call. Every setting, including
 * encryption and its password, arrives as a separate argument, and the bool reports success.
 */
using System.Runtime.InteropServices;

namespace Solnolia.Interop.Library
{
	[Guid("5F7F648E-DFD9-479F-8F48-BC1EDBD74D1F")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[ComVisible(true)]
	public interface ILibraryAdapter
    {
        /// <summary>
        /// includeFiles, versionInfos and allRelativePaths are each a single string, so their
        /// format has to be agreed with the caller.
        /// </summary>
        bool CreateLibrary(string pathProject, 
                           string name, 
                           string version, 
                           bool betaVersion, 
                           string exclusiveGroup, 
                           string descriptor, 
                           string includeFiles, 
                           string folderName,
                           string versionInfos, 
                           string allRelativePaths, 
                           bool encrypt, 
                           bool includeAllFile, 
                           string password);
    }
}
