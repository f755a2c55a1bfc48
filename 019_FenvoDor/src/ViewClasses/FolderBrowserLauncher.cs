using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// Shows a folder browser for the file explorer's upload/download (FileRepository, FolderRepository), owned by the
    /// given window or, when none is given, by the active one.
    /// </summary>
    public static class FolderBrowserLauncher
    {
        public static DialogResult ShowFolderBrowser(FolderBrowserDialog folderBrowserDialog, IWin32Window owner)
        {
            return owner == null ? folderBrowserDialog.ShowDialog() : folderBrowserDialog.ShowDialog(owner);
        }
    }
}
