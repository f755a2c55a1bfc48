/*
 * Folder counterpart of the file repository: it builds folder collections under a root, optionally
 * with subfolders, and deletes or uploads whole folders.
 */
using FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel;
using System.Collections.ObjectModel;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.Model
{
    public interface IFolderRepository
    {
        ObservableCollection<IFolder> GetFolders(string rootPath, IFolder parentFolder, bool bGetSubFolders);

        bool DeleteFolder(IFolder folder);

        void SetJet32Handle(int nJet32Handle);

        /// <summary>
        /// Same out-parameter existence check as the file repository, for one folder.
        /// </summary>
        bool UploadFilesCheckExistance(IFolder folder, string strPrjPath, out string strDestPath, out bool bFilesExist);

        bool UploadFolder(IFolder folder, string strDestPath);
    }
}
