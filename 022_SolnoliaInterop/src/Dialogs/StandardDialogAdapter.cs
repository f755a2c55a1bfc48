/*
 * Shows a folder browser owned by the host's window and hands back the chosen path, or answers
 * from the default folder alone in invisible mode.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Solnolia.Common.LibraryManager;

namespace Solnolia.Interop.Dialogs
{
    /// <summary>
    /// The standard dialogs the host opens through managed code.
    /// </summary>
    [ComVisible(true)]
    [Guid("3B96156D-85C7-42CB-9B3F-64A97C97DE90")]
    [ClassInterface(ClassInterfaceType.None)]
    public class StandardDialogAdapter : IStandardDialogAdapter
    {
        /// <summary>
        /// bInvisible takes the default folder without showing the dialog.
        /// </summary>
        public bool ShowFolderBrowserDialog(long hOwner, string strDefaultFolder, string strDescription, bool bNewFolderButton,
                                            out string strChoosenFolder, bool bInvisible)
        {
            // The out value is set before any return, so on cancel or in invisible mode the caller
            // gets the default folder.
            strChoosenFolder = strDefaultFolder;
            // In invisible mode the result is true only for a non-empty default; for example, ""
            // gives false.
            if (bInvisible)
                return !string.IsNullOrEmpty(strDefaultFolder);

            using (var dlg = new FolderBrowserDialog { SelectedPath = strDefaultFolder, Description = strDescription, ShowNewFolderButton = bNewFolderButton })
            {
                // A zero handle shows the dialog without an owner.
                IWin32Window owner = hOwner == 0 ? null : new WindowWrapper(new IntPtr(hOwner));
                if (dlg.ShowDialog(owner) != DialogResult.OK)
                    return false;
                strChoosenFolder = dlg.SelectedPath;
                return true;
            }
        }
    }
}
