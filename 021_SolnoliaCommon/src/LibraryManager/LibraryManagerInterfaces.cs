using System;
using System.Runtime.InteropServices;

namespace Solnolia.Common.LibraryManager
{
    /// <summary>
    /// Same shape as ILibraryManagerCallback.UseLibraryPackage, so that method can be wrapped in
    /// this delegate.
    /// </summary>
    public delegate void UseLibraryPackageDelegate(string strLibDescFileName);

    /// <summary>
    /// Fixed GUID and dual interface: COM clients bind by this identifier and, when early-bound, by
    /// vtable slot order. Changing the GUID, or reordering, inserting or removing members, breaks
    /// existing clients.
    /// </summary>
    [Guid("1B99464C-2C10-4e4c-9EA6-EA345775EDB0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ILibraryManagerCallback
    {
        /// <summary>
        ///  Callback method, if any library package is used (e.g. STX project requires ready-to-use package)
        /// </summary>
        /// <param name="strLibDescFileName">Description file name for the required package</param>
        void UseLibraryPackage(string strLibDescFileName);
    }

    /// <summary>
    /// The same COM rules apply here: the GUID identifies the interface, and member order defines
    /// the vtable slots early-bound callers use, so new members go at the end only.
    /// </summary>
    [Guid("46903779-E865-4aac-B3FD-54CD6A2BE739")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface ILibraryManagerClient
    {
        /// <summary>
        /// Add a parameter to the library manager
        /// </summary>
        void AddParameter(String strKey, String strValue);
        /// <summary>
        /// Initialize the LibraryManager
        /// </summary>
        void InitLibraryManager(IntPtr unknown);
        /// <summary>
        /// End the LibraryManager
        /// </summary>
        void EndLibraryManager();

        /// <summary>
        /// Show the LibraryManager dialog
        /// </summary>
        /// <param name="parentHWND">Parent window handle for the dialog</param>
        /// <param name="nMode">Type of dialog to display</param>
        /// <param name="xPos">Horizontal position of the dialog</param>
        /// <param name="yPos">Vertical position of the dialog</param>
        /// <param name="bModal"> If set, the dialog is a modal one</param>
        /// <param name="strTitle">Title of the Dialog</param>
        void ShowLibraryManagerDialog(IntPtr parentHWND, int nMode, int xPos, int yPos, bool bModal, String strTitle);
        /// <summary>
        /// Install all necessary libraries
        /// </summary>
        void InstallAllLibraries();
        /// <summary>
        /// Check if a requested library is available on the system and installed for the controller
        /// </summary>
        /// <param name="strLibID">Strx library ID</param>
        /// <param name="strControllerID">Controller ID</param>
        /// <param name="bInstallIfMissing">Flag to install missing libraries</param>
        /// <param name="strLibDescFileName">Description file name of the current library</param>
        /// <returns>Flag telling if the library was found or not</returns>
        bool CheckRequiredLib(String strLibID, String strControllerID, bool bInstallIfMissing, out String strLibDescFileName);
        /// <summary>
        /// Check if the input library description file is compatible with a requested controller
        /// </summary>
        /// <param name="strLibDescFileName">Description file name of the library to check</param>
        /// <param name="nPComId">Controller ID</param>
        /// <param name="strUsedLibName">Name of the library</param>
        /// <param name="strUsedCtrlName">Name of the controller</param>
        /// <returns>Flag telling if the library is compatibile with the requested controller</returns>
        bool CheckLibControllerCompatibility(String strLibDescFileName, int nPComId, out String strUsedLibName, out String strUsedCtrlName);
        /// <summary>
        /// Get the description file name of a library
        /// </summary>
        /// <param name="strLibID">Library ID</param>
        /// <param name="bInstallIfMissing">Flag to install missing libs</param>
        /// <param name="strLibDescFileName">Description file name of the library</param>
        /// <returns>Flag to tell that the library is present</returns>
        bool GetLibDescFileName(String strLibID, bool bInstallIfMissing, out String strLibDescFileName);
    }

}
