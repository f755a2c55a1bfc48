/*
 * File explorer view model contract: a root path, the bound file collection and settable commands
 * for loading, folder change, delete, showing content, the Jet32 handle, upload and drag-drop.
 */
using FenvoDor.ViewClasses.WPF.ExportDeclarationsDialog;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public interface IFileExplorerViewModel
    {
        string RootPath { get; set; }
        ObservableCollection<IFile> Files { get; set; }

        ICommand LoadFileStructureCommand { get; set; }
        ICommand CurrentFolderChangedCommand { get; set; }
        ICommand DeleteFilesCommand { get; set; }
        ICommand ShowFileContentCommand { get; set; }
        ICommand SetJet32HandleCommand { get; set; }
        ICommand UploadFilesCommand { get; set; }

        ICommand DoDragDropCommand { get; set; }

        bool CheckIsOnline();
    }
}
