using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Common.LibraryManager;
using Solnolia.Interop.Properties;

namespace Solnolia.Interop.Dialogs
{
    /// <summary>
    /// Asks what to do about a library a project needs and that is not installed
    /// (strNotAvailableLib is its id, "Name vX.Y.Z.W"): use the newest installed version of it
    /// when there is a newer one, else install the missing version. bInVisible answers Yes.
    /// </summary>
    [ComVisible(true)]
    [Guid("D5C8C426-0373-461A-8A13-0D87824E10F1")]
    [ClassInterface(ClassInterfaceType.None)]
    public class InstallMissingLibraryAdapter : IInstalMissingLibraryAdapter
    {
        public bool ShowInstallMissingLibraryDialog(long hOwner, bool bInVisible, string strLibraryDirectoryPath, string strProject,
                                                    string strNotAvailableLib, out bool bInstallLibrary, out bool bUseLatest, out string strLibToUse)
        {
            bInstallLibrary = false;
            bUseLatest = false;
            strLibToUse = strNotAvailableLib;

            LibraryID missing = LibraryID.Parse(strNotAvailableLib);
            LibraryDescriptor latest = LibraryManager.GetInstalledLibraries(strLibraryDirectoryPath)
                .Where(l => l.Name == missing.Name && l.ID.CompareTo(missing) > 0)
                .OrderByDescending(l => l.ID).FirstOrDefault();

            string message = latest != null
                ? string.Format(Resources.InstallMissingLibraryMessageUseLatestAppendix, missing.Version, missing.Version.ToString(2))
                : string.Format(Resources.InstallMissingLibraryMessage, missing.Version);
            IWin32Window owner = hOwner == 0 ? null : new WindowWrapper(new IntPtr(hOwner));
            if (!bInVisible && MessageBox.Show(owner, message, strProject, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return false;

            bUseLatest = latest != null;
            bInstallLibrary = latest == null;
            if (latest != null)
                strLibToUse = latest.ID.ToString();
            return true;
        }
    }
}
