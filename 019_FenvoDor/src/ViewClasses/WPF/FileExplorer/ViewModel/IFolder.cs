/*
 * Tree node for folders, in which each folder holds its child Folders and a ParentFolder link,
 * with an IsEmpty flag.
 */
using System.Collections.ObjectModel;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public interface IFolder
    {
        string FullPath { get; }
        string FolderLabel { get; }
        ObservableCollection<IFolder> Folders { get; set; }
        IFolder ParentFolder { get; }
        bool IsEmpty { get; set; }
    }
}
