/*
 * Backs a WPF folder tree through the injected IFolderRepository: commands load the top-level
 * folders, reload one node's children, delete a folder and upload one. Folders raises
 * PropertyChanged when replaced, while reloaded children go straight into the TreeViewItem. Unlike
 * FileExplorerViewModel, these commands carry no CanExecute gate. The three predicates at the end
 * test a folder's path or its IsEmpty flag, and they return false for anything that is not an
 * IFolder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Controls;
using System.Runtime.CompilerServices;
using FenvoDor.ViewClasses.WPF.FileExplorer.Model;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public class FolderExplorerViewModel : IFolderExplorerViewModel, INotifyPropertyChanged
    {
        public string RootPath { get; set; }
        public ICommand LoadFolderStructureCommand { get; set; }
        public ICommand DeleteFolderCommand { get; set; }
        public ICommand ReloadFolderCommand { get; set; }
        public ICommand SetJet32HandleCommand { get; set; }
        public ICommand UploadFolderCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IFolderRepository _folderRepository;

        private ObservableCollection<IFolder> _folders;

        public FolderExplorerViewModel(IFolderRepository folderRepository)
        {
            _folderRepository = folderRepository;

            LoadFolderStructureCommand = new ActionCommand(LoadFolderStructureHandler);
            DeleteFolderCommand = new ActionCommand(DeleteFolder);
            ReloadFolderCommand = new ActionCommand(ReloadFolder);
            SetJet32HandleCommand = new ActionCommand(SetJet32Handle);
            UploadFolderCommand = new ActionCommand(UploadFolder);
        }

        /// <summary>
        /// Expects the TreeViewItem itself, whose Header holds the folder. The children are fetched
        /// again with the flag true, and the new collection is assigned to both folder.Folders and
        /// the node's ItemsSource.
        /// </summary>
        public void ReloadFolder(object parameter)
        {
            TreeViewItem treeViewItem = parameter as TreeViewItem;
            if (treeViewItem == null) { return; }
            IFolder folder = treeViewItem.Header as IFolder;
            if (folder == null) { return; }

            folder.Folders = _folderRepository.GetFolders(folder.FullPath, folder, true);
            treeViewItem.ItemsSource = folder.Folders;
        }

        /// <summary>
        /// Fetches the folders under RootPath with no parent folder and the flag false, replacing
        /// Folders.
        /// </summary>
        public void LoadFolderStructureHandler(object parameter)
        {
            Folders = _folderRepository.GetFolders(RootPath, null, false);
        }

        /// <summary>
        /// The root path "/" is never deleted; the call just returns. On repository failure
        /// DeleteFileOrFolderException is thrown and the tree is left unchanged.
        /// </summary>
        public void DeleteFolder(object parameter)
        {
            IFolder folder = parameter as IFolder;
            if (folder == null) { return; }
            if (folder.FullPath == "/") { return; }

            if (_folderRepository.DeleteFolder(folder))
            {
                // A folder with a parent is removed from the parent's child list; a top-level
                // folder with no parent is removed from Folders.
                if (folder.ParentFolder != null)
                {
                    folder.ParentFolder.Folders.Remove(folder);
                }
                else
                {
                    Folders.Remove(folder);
                }
            }
            else
            {
                throw new DeleteFileOrFolderException();
            }
        }

        /// <summary>
        /// The parameter is an object[] holding the folder at index 0 and the target path at index
        /// 1. The flow matches the file upload: nothing happens if the check returns false, the
        /// user may decline overwriting existing targets, and a failed upload throws
        /// UploadFileOrFolderException.
        /// </summary>
        public void UploadFolder(object parameter)
        {
            object[] parameters = (object[])parameter;
            IFolder folder = parameters[0] as IFolder;
            if (folder == null) { return; }
            string strTargetPath;
            bool bExisting;

            if (_folderRepository.UploadFilesCheckExistance(folder, parameters[1] as string, out strTargetPath, out bExisting))
            {
                bool bExecute = true;
                if (bExisting)
                {
                    if (System.Windows.MessageBox.Show(
                            Properties.Resources.UploadFilesExisting,
                            Properties.Resources.UploadFiles,
                            System.Windows.MessageBoxButton.YesNo,
                            System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.No)
                    {
                        bExecute = false;
                    }
                }

                if (bExecute)
                {
                    if (!_folderRepository.UploadFolder(folder, strTargetPath))
                    {
                        throw new UploadFileOrFolderException();
                    }
                }
            }
        }


        public ObservableCollection<IFolder> Folders
        {
            get
            {
                return _folders;
            }
            set
            {
                _folders = value;
                NotifyPropertyChanged("Folders");
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The parameter must be a boxed int; null or any other type throws on unboxing.
        /// </summary>
        public void SetJet32Handle(object parameter)
        {
            _folderRepository.SetJet32Handle((int)parameter);
        }

        /// <summary>
        /// True only for the exact path "/"; "/Data" or a null parameter give false.
        /// </summary>
        public bool IsRootFolder(object parameter)
        {
            bool bIsRootFolder = false;

            IFolder file = parameter as IFolder;
            if (file != null)
            {
                if (file.FullPath == "/")
                {
                    bIsRootFolder = true;
                }
            }
            
            return bIsRootFolder;
        }

        /// <summary>
        /// Tests the first seven characters case-insensitively. For example, "/system/x" and
        /// "/Systems" give true, while "/Sys" gives false because it has fewer than seven
        /// characters and never reaches Substring.
        /// </summary>
        public bool IsSystemFolder(object parameter)
        {
            bool bIsSystemFolder = false;

            IFolder file = parameter as IFolder;
            if (file != null)
            {
                if (file.FullPath.Length >= 7)
                {
                    if (string.Compare(file.FullPath.Substring(0, 7), "/System", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        bIsSystemFolder = true;
                    }
                }
            }

            return bIsSystemFolder;
        }

        /// <summary>
        /// Returns the folder's IsEmpty flag, which FileExplorerViewModel.CurrentFolderChanged sets
        /// after listing it; a parameter that is not an IFolder gives false.
        /// </summary>
        public bool IsEmptyFolder(object parameter)
        {
            bool bIsEmptyFolder = false;

            IFolder file = parameter as IFolder;
            if (file != null)
            {
                bIsEmptyFolder = file.IsEmpty;
            }

            return bIsEmptyFolder;
        }
    }
}
