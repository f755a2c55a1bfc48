using FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.Model
{
    /// <summary>
    /// File repository contract that lists files under a path, deletes them, reads their content or
    /// raw bytes, uploads them and reports the online state. It takes a Jet32 handle through
    /// SetJet32Handle.
    /// </summary>
    public interface IFileRepository
    {
        ObservableCollection<IFile> GetFiles(string strPath);
        bool DeleteFiles(List<string> arrPaths);
        string GetFileContent(string strPath);
        void SetJet32Handle(int nJet32Handle);
        /// <summary>
        /// Reports the destination path and whether files already exist through out parameters.
        /// </summary>
        bool UploadFilesCheckExistance(List<string> arrPaths, string strPrjPath, out string strDestPath, out bool bFilesExist);
        bool UploadFiles(List<string> arrPaths, string strDestPath);
        bool GetFileBuffer(string fileName, out byte[] buffer, out int fileSize);
        uint GetFileSize(string fileName);
        bool IsOnline();

        bool CanFileBeOpened(string fileName);
    }
}
