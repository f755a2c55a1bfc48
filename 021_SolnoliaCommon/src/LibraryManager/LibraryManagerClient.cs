using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using Solnolia.Common.Properties;

namespace Solnolia.Common.LibraryManager
{
    using Resources = Solnolia.Common.Properties.Resources;
    // *********************************************************************

    /// <summary>
    /// LibraryManager client class for .NET environments like LibMan.WinForms
    /// </summary>
    [Guid("B590329F-B7B9-4A26-AF67-EA4B76E1A467")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(ILibraryManagerCallback))]
    [ComVisible(true)] // Warning: Must be true for launching LibMan via COM-interface!
    public class LibraryManagerClient : ILibraryManagerClient
    {
        // Parameter keys:
        /// <summary>
        /// Key for the LibraryManagerDialog Parameter LibraryPackagesDir for the path to installed lib packages
        /// </summary>
        public const string PARAM_LIB_PACKAGES_DIR = "LibraryPackagesDir";

        /// <summary>
        /// Created anew on each call to ShowLibraryManagerDialog or ShowLibraryManagerDialogModal,
        /// so it holds the dialog shown most recently.
        /// </summary>
        private LibraryManagerDialog _libraryManagerDialog;
        private Thread _managedClientThread;
        private ThreadStart _clientThreadStart;

        /// <summary>
        /// Optional start position of the dialog.
        /// </summary>
        protected System.Drawing.Point StartPosition;

        /// <summary>
        /// _unmanagedPrntWnd is provided as a .NET window class object.
        /// </summary>
        protected WindowWrapper UnmanagedParentWindow;

        /// <summary>The internal IUnknown Pointer to the unmanaged callback sink</summary>
        private IntPtr _comSinkIUnknownPtr = IntPtr.Zero;

        /// <summary>The internal COM interface Pointer to the unmanaged callback sink</summary>
        private ILibraryManagerCallback _comSink;

        /// <summary>The Parameter map for additional parameters. All parameters are interact by a string key.</summary>
        private readonly Dictionary<string, string> _parameters;

        private readonly LibraryManager _libraryManager;

        /// <summary>
        /// Stays -1 until a non-modal show stores the caller's mode, and RunManagedClient reads it
        /// from the dialog thread.
        /// </summary>
        private int _nMode = -1; // 0 == installLibs, 1 == useLibs

        public LibraryManagerClient()
        {
            _parameters = new Dictionary<string, string>();
            _libraryManager = new LibraryManager();
        }

        /// <summary>
        /// InitLibraryManager
        /// </summary>
        /// <param name="unknownPtr">IUnknown Pointer to the unmanaged main LibraryManager</param>
        public void InitLibraryManager(IntPtr unknownPtr)
        {
            // The pointer is kept so Dispose can reset it to zero once the sink is released.
            _comSinkIUnknownPtr = unknownPtr;
            // A sink handed in before is replaced, so each selection reaches the host once.
            if (_comSink != null)
                UseLibraryPackageEvent -= _comSink.UseLibraryPackage;
            _comSink = (ILibraryManagerCallback)Marshal.GetObjectForIUnknown(_comSinkIUnknownPtr);
            // Sends every UseLibraryPackage call to the unmanaged sink.
            UseLibraryPackageEvent += _comSink.UseLibraryPackage;
        }

        private string GetInstalledLibsPath()
        {
            // A host-supplied directory takes precedence, and the application default is used when
            // the parameter is missing or empty.
            var strInstalledLibsPath = GetParameter(LibraryManagerClient.PARAM_LIB_PACKAGES_DIR);
            if (string.IsNullOrEmpty(strInstalledLibsPath))
                strInstalledLibsPath = ApplicationInfo.InstalledLibsDir.ToString();
            return strInstalledLibsPath;
        }

        /// <summary>
        /// EndLibraryManager
        /// </summary>
        public void EndLibraryManager()
        {
            Dispose();
        }

        /// <summary>
        /// Dispose all internal members.
        /// </summary>
        public void Dispose()
        {
            try
            {
                // FinalReleaseComObject drops all runtime-callable-wrapper references at once and
                // returns the remaining count. A non-zero result leaves both fields set so that a
                // later Dispose can try again.
                var nUnknownRef = Marshal.FinalReleaseComObject(_comSink);
                if (0 != nUnknownRef)//   nUnknown != 0 => still referenced elsewhere
                {
                    return;
                }
            }
            catch (ArgumentException)
            {
                //this class has disposed us?
                //this means, that this class has deallocated the UnknownPtr itself (see ILibraryManagerClient_Callback_Sink)
            }
            // This is reached only when the release returned zero or threw ArgumentException, and
            // after it the COM sink can no longer receive events.
            _comSink = null;
            _comSinkIUnknownPtr = IntPtr.Zero;
        }

        /// <summary>
        /// Use library package event
        /// </summary>
        public event UseLibraryPackageDelegate UseLibraryPackageEvent;

        /// <summary>
        /// UseLibraryPackage
        /// </summary>
        /// <param name="strLibDescFileName">Xml library descriptor path + name</param>
        public void UseLibraryPackage(string strLibDescFileName)
        {
            // With no subscriber, as before InitLibraryManager, the selection is dropped without
            // any error.
            if (UseLibraryPackageEvent != null)
            {
                UseLibraryPackageEvent(strLibDescFileName);
            }
        }

        /// <summary>
        /// ShowLibraryManagerDialog as non modal WinForms dialog within a extra thread
        /// </summary>
        /// <param name="parentHWND">The HWND of the parent Window</param>
        /// <param name="nMode">Set 0 = installation mode; set 1 = using-lib-mode</param>
        /// <param name="xPos">Optional dialog x-Position</param>
        /// <param name="yPos">Optional dialog y-Position</param>
        /// <param name="bModal">if set, will wait, until the dialog has closed</param>
        /// <param name="strTitle">If title is set, this is the current title of the LibraryManager dialog</param>
        public void ShowLibraryManagerDialog(IntPtr parentHWND, int nMode, int xPos , int yPos , bool bModal, string strTitle)
        {
            // The modal path ignores xPos and yPos and never touches _nMode, StartPosition or
            // UnmanagedParentWindow.
            if (bModal)
            {
                ShowLibraryManagerDialogModal(parentHWND, nMode, strTitle);
                return;
            }

            _clientThreadStart = RunManagedClient;
            _managedClientThread = new Thread(_clientThreadStart);
            // As a background thread the dialog does not keep the process alive once the host's
            // foreground threads have ended.
            _managedClientThread.IsBackground = true;
            _managedClientThread.Name = "LibraryManager_MainThread";
            // A WinForms dialog needs an STA thread, and the apartment state must be set before
            // Start.
            _managedClientThread.SetApartmentState(ApartmentState.STA);
            _nMode = nMode;

            // When the handle is zero, UnmanagedParentWindow keeps whatever value an earlier call
            // left in it, or null, and null means ShowDialog has no owner.
            if (!parentHWND.Equals(IntPtr.Zero))
            {
                UnmanagedParentWindow = new WindowWrapper(parentHWND);
            }

            // Both coordinates have to be non-negative, so passing -1 in either one leaves any
            // earlier StartPosition unchanged.
            if (xPos > -1 && yPos > -1)
                StartPosition = new System.Drawing.Point(xPos, yPos);

            // CleanUp runs on the caller's thread before the dialog thread starts, so the cleanup
            // has finished before the dialog loads the installed libraries.
            _libraryManager.CleanUp();
            _managedClientThread.Start();
        }

        /// <summary>
        /// Run managed client as thread
        /// </summary>
        private void RunManagedClient()
        {
            // This runs on the new thread, whose UI culture is decided here and not taken from the
            // caller.
            if (Thread.CurrentThread.CurrentUICulture != null)
            {
                var curCult    = Thread.CurrentThread.CurrentUICulture;
                var lngIgnore  = Resources.VersionIgnore == "Ignore";

                // A German UI culture is switched to en-US only when the VersionIgnore resource is
                // exactly "Ignore", which decides whether German resources are used.
                if (lngIgnore && string.Compare(curCult.ThreeLetterWindowsLanguageName, "deu", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
                }
            }

            // The dialog is created on this thread because a Form belongs to the thread that
            // creates its handle.
            _libraryManagerDialog = new LibraryManagerDialog(this, _nMode);
            _libraryManagerDialog.ShowDialog(UnmanagedParentWindow);
        }

        /// <summary>
        /// Add new parameter key value to parameters
        /// </summary>
        /// <param name="strKey">Key to access the parameter</param>
        /// <param name="strValue">String value</param>
        public void AddParameter(string strKey, string strValue)
        {
            // The indexer overwrites an existing key instead of throwing on a duplicate.
            _parameters[strKey] = strValue;
        }

        /// <summary>
        /// Show LibraryManager dialog in modal mode
        /// </summary>
        /// <param name="parentHWND">The HWND of the parent Window</param>
        /// <param name="nMode">Set 0 = installation mode; set 1 = using-lib-mode</param>
        /// <param name="strTitle">Dialog title</param>
        public void ShowLibraryManagerDialogModal(IntPtr parentHWND, int nMode, string strTitle)
        {
            _libraryManagerDialog = new LibraryManagerDialog(this, nMode);
            _libraryManagerDialog.Text = strTitle;
            // A zero HWND still produces a wrapper whose Handle is zero.
            _libraryManagerDialog.ShowDialog(new WindowWrapper(parentHWND));
        }

        /// <summary>
        /// Returns the parameter value by key. Default return value is NULL.
        /// </summary>
        /// <param name="strKey">Key to access the parameter</param>
        /// <returns>The String parameter for the corresponding key</returns>
        public string GetParameter(string strKey)
        {
            string strValue;
            // A missing key leaves strValue null, so callers get null and never an exception.
            _parameters.TryGetValue(strKey, out strValue);
            return strValue;
        }

        /// <summary>
        /// Add LibraryDescriptor
        /// </summary>
        /// <param name="libDesc">Library descriptor</param>
        public void AddLibraryDescriptor(LibraryDescriptor libDesc)
        {
            _libraryManager.AddLibraryDescriptor(libDesc);
        }

        /// <summary>
        /// Remove LibraryDescriptor
        /// </summary>
        /// <param name="libDesc">Library descriptor</param>
        public void RemoveLibraryDescriptor(LibraryDescriptor libDesc)
        {
            _libraryManager.RemoveLibraryDescriptor(libDesc);
        }

        /// <summary>
        /// Remove LibraryDescriptor by name and version
        /// </summary>
        /// <param name="strName"></param>
        /// <param name="strVersion"></param>
        public void RemoveLibraryDescriptor(string strName, string strVersion)
        {
            _libraryManager.RemoveLibraryDescriptor(strName, strVersion);
        }

        /// <summary>
        /// Find LibraryDescriptor
        /// </summary>
        /// <param name="libraryName">Library name</param>
        /// <returns>Library descriptor list</returns>
        public List<LibraryDescriptor> FindLibraryDescriptors(string libraryName)
        {
            return _libraryManager.FindLibraryDescriptors(libraryName);
        }

        /// <summary>
        /// Check and install all library packages from installed path + list update
        /// </summary>
        public void InstallAllLibraries()
        {
            string strInstalledLibsPath = GetInstalledLibsPath();
            string strApplicationPath = GetParameter("ApplicationPath");
            // If "ApplicationPath" was never set, FileInfo throws on the null path, so hosts must
            // add that parameter first.
            var strDefaultLibsDir = System.IO.Path.Combine(new System.IO.FileInfo(strApplicationPath).FullName, "lib");
            _libraryManager.InstallAllLibraries(strDefaultLibsDir, strInstalledLibsPath);
        }

        /// <summary>
        /// Install (add) new library package
        /// </summary>
        /// <param name="strLibPackage">The library *.zip package file name</param>
        /// <param name="strInstalledLibsPath">The installation path of the library</param>
        /// <param name="arrLibDescFiles">One or more Installed library descriptor file</param>
        /// <returns>true if package installed succesfully</returns>
        public bool InstallLibrary(string strLibPackage, string strInstalledLibsPath, ref List<string> arrLibDescFiles)
        {
            return _libraryManager.InstallLibrary(strLibPackage, strInstalledLibsPath, ref arrLibDescFiles);
        }

        /// <summary>
        /// Find already installed libraries
        /// </summary>
        /// <param name="strInstalledLibsPath">Installed library packages path</param>
        /// <returns>true, if found installed packages successfully</returns>
        public bool FindInstalledLibraries(string strInstalledLibsPath)
        {
            return _libraryManager.FindInstalledLibraries(strInstalledLibsPath);
        }

        /// <summary>
        /// Load LibraryManager data from XML file
        /// </summary>
        /// <param name="strXMLFile">LibraryManager XML file name, complete path</param>
        public void LoadFromXML(string strXMLFile)
        {
            _libraryManager.LoadFromXML(strXMLFile);
        }

        /// <summary>
        /// Save LibraryManager data as XML into file
        /// </summary>
        /// <param name="strPathRootFile">LibraryManager XML file name, complete path</param>
        public void SaveToXML(string strPathRootFile)
        {
            _libraryManager.SaveToXML(strPathRootFile);
        }

        /// <summary>
        /// Count of installed LibDescs
        /// </summary>
        /// <returns>LibDesc count</returns>
        public int GetLibDescCount()
        {
            return _libraryManager.GetLibDescCount();
        }

        /// <summary>
        /// Get LibDescAt
        /// </summary>
        /// <param name="nI">Index of LibDesc</param>
        /// <returns>Lib Descriptor</returns>
        public LibraryDescriptor GetLibDescAt(int nI)
        {
            return _libraryManager.GetLibDescAt(nI);
        }

        /// <summary>
        /// Check if required library is installed. Install if required.
        /// </summary>
        /// <param name="strLibID">Library Id</param>
        /// <param name="strControllerID">Controller Id</param>
        /// <param name="bInstallIfMissing">Boolean value: install if missing</param>
        /// <param name="strLibDescFileName">Lib descriptor file name</param>
        /// <returns>true if found</returns>
        public bool CheckRequiredLib(string strLibID, string strControllerID, bool bInstallIfMissing, out string strLibDescFileName)
        {
            var strInstalledLibsPath = GetInstalledLibsPath();
            // The installed-libraries path is resolved here, with the same fallback used by every
            // other call that takes it.
            return _libraryManager.CheckRecommendedLib(strInstalledLibsPath, strLibID, strControllerID, bInstallIfMissing, out strLibDescFileName);
        }

        public bool CheckLibControllerCompatibility(string strLibDescFileName, int nPComId, out string strUsedLibName, out string strUsedCtrlName)
        {
            var strInstalledLibsPath = GetInstalledLibsPath();
            return _libraryManager.CheckLibControllerCompatibility(strInstalledLibsPath, strLibDescFileName, nPComId, out strUsedLibName, out strUsedCtrlName);
        }

        /// <summary>
        /// The default package is looked up in LibPackage.Items by the exact string form of its ID,
        /// and the method returns false with an empty file name when no such package exists.
        /// </summary>
        public bool GetLibDescFileName(string strLibID, bool bInstallIfMissing, out string strLibDescFileName)
        {
            bool ok = false;
            strLibDescFileName = string.Empty;
            
            // find library package 
            var libPkg  = LibPackage.Items.FirstOrDefault(l => l.Descriptor.ID.ToString().Equals(strLibID));
            if (libPkg != null)
            {
                string strInstalledLibsPath = GetInstalledLibsPath();

                // not installed?
                if (!LibraryManager.IsInstalled(strInstalledLibsPath, libPkg.Descriptor.ID) && bInstallIfMissing)
                {
                    // install default version
                    List<string> arrLibDescFiles = new List<string>();
                    // The install result is not checked. The lookup below decides success by
                    // whether a descriptor with that ID is now present.
                    _libraryManager.InstallLibrary(libPkg.File.FullName, strInstalledLibsPath, ref arrLibDescFiles);
                }

                // find default version descriptor
                var libDesc = LibraryManager.GetInstalledLibraries(strInstalledLibsPath).FirstOrDefault(l => l.ID.Equals(libPkg.Descriptor.ID));
                if (libDesc != null)
                {
                    // found lib desc with default version
                    ok = true;
                    strLibDescFileName = libDesc.CompletePathName;
                }
            }
            return ok;
        }

    }
    // *********************************************************************
}
