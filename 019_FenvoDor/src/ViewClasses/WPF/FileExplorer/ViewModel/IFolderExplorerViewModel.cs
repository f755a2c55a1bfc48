/*
 * Folder explorer view model contract: a root path, the bound folder tree and settable commands to
 * load, delete, reload, set the Jet32 handle and upload a folder.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public interface IFolderExplorerViewModel
    {
        string RootPath { get; set; }
        ObservableCollection<IFolder> Folders { get; set; }

        ICommand LoadFolderStructureCommand { get; set; }
        ICommand DeleteFolderCommand { get; set; }
        ICommand ReloadFolderCommand { get; set; }
        ICommand SetJet32HandleCommand { get; set; }
        ICommand UploadFolderCommand { get; set; }
    }
}
