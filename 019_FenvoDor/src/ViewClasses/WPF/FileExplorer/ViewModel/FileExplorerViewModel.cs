/*
 * Backs a WPF file list through the injected IFileRepository: bound commands list, delete and
 * upload files, show a file's content and start a drag-and-drop. Files and FileContent raise
 * PropertyChanged when set, so the view follows replacements. A static busy flag is cleared while
 * a listing or content read runs, and it gates every command's CanExecute. CurrentFolderChanged
 * sets RootPath and reloads Files, and GetFileSize and GetFileBuffer resolve names against that
 * RootPath. Failed deletes and uploads raise exceptions whose messages come from resources.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using FenvoDor.ViewClasses.WPF.FileExplorer.Model;
using Solnolia.Common;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public class FileExplorerViewModel : IFileExplorerViewModel, INotifyPropertyChanged, IRenderDropData
    {
        private readonly IFileRepository _fileRepository;

        private ObservableCollection<IFile> _files;
        private string _strFileContent;
        private object _dragDropParameter;

        public string RootPath { get; set; }
        public ICommand LoadFileStructureCommand { get; set; }
        public ICommand CurrentFolderChangedCommand { get; set; }
        public ICommand DeleteFilesCommand { get; set; }
        public ICommand ShowFileContentCommand { get; set; }
        public ICommand SetJet32HandleCommand { get; set; }
        public ICommand UploadFilesCommand { get; set; }
        public ICommand DoDragDropCommand { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<IFile> Files
        {
            get => _files;
            set
            {
                _files = value;
                NotifyPropertyChanged("Files");
            }
        }

        public string FileContent
        {
            get => _strFileContent;
            set
            {
                _strFileContent = value;
                NotifyPropertyChanged("FileContent");
            }
        }

        private Dispatcher DispatcherObject { get; set; }

        /// <summary>
        /// Static, so all instances share it: while any one of them is loading, CanExecute returns
        /// false for every command of every instance. Only LoadFileStructureHandler,
        /// ShowFileContent and ResetCanExecute change it.
        /// </summary>
        private static bool _bCanExecute = true;

        private static bool CanExecute(object o)
        {
            return _bCanExecute;
        }

        public static void ResetCanExecute()
        {
            _bCanExecute = true;
        }

        /// <summary>
        /// Every command shares the same CanExecute gate. Dispatcher.CurrentDispatcher belongs to
        /// the constructing thread, so the instance must be created on the UI thread for
        /// ShowFileContent to hand its result back there.
        /// </summary>
        public FileExplorerViewModel(IFileRepository fileRepository)
        {
            _fileRepository = fileRepository;
            LoadFileStructureCommand = new ActionCommand(LoadFileStructureHandler, CanExecute);
            CurrentFolderChangedCommand = new ActionCommand(CurrentFolderChanged, CanExecute);
            DeleteFilesCommand = new ActionCommand(DeleteFiles, CanExecute);
            ShowFileContentCommand = new ActionCommand(ShowFileContent, CanExecute);
            SetJet32HandleCommand = new ActionCommand(SetJet32Handle, CanExecute);
            UploadFilesCommand = new ActionCommand(UploadFiles, CanExecute);
            DoDragDropCommand = new ActionCommand(DoDragDrop, CanExecute);
            _dragDropParameter = null;
            DispatcherObject = Dispatcher.CurrentDispatcher;
        }

        /// <summary>
        /// Shows two placeholder entries, then clears that collection and refills it in place with
        /// the repository listing for RootPath. The refill raises only collection-change
        /// notifications. If GetFiles throws, the flag stays false until ResetCanExecute is called.
        /// </summary>
        public void LoadFileStructureHandler(object parameter)
        {
            _bCanExecute = false;
            Files = new ObservableCollection<IFile>
            {
                (IFile)File.CreateInstance(Properties.Resources.StillGettingFileInfos, string.Empty, string.Empty, string.Empty),
                (IFile)File.CreateInstance(Properties.Resources.PleaseWait, string.Empty, string.Empty, string.Empty)
            };
            ObservableCollection<IFile> files = _fileRepository.GetFiles(RootPath);

            Files.Clear();
            foreach (IFile file in files)
            {
                Files.Add(file);
            }

            _bCanExecute = true;
        }

        public void CurrentFolderChanged(object parameter)
        {
            IFolder folder = parameter as IFolder;
            if (folder == null) { return; }
            
            RootPath = folder.FullPath;
            // Runs through the command, so the load uses the RootPath set just above.
            LoadFileStructureCommand.Execute(null);

            // Read after the reload, so Files already holds the new folder's contents. For
            // example, 0 subfolders and 0 files mark the folder empty, while 0 subfolders and 2
            // files do not.
            bool bIsEmpty = folder.Folders.Count == 0 && Files.Count == 0;
            folder.IsEmpty = bIsEmpty;
        }

        /// <summary>
        /// All selected paths go to the repository in one call. Items leave Files only on success;
        /// on failure nothing is removed and DeleteFileOrFolderException is thrown.
        /// </summary>
        public void DeleteFiles(object parameter)
        {
            System.Collections.IList list = parameter as System.Collections.IList;
            if (list == null) { return; }
            
            // Every item must be a File, or Cast throws InvalidCastException.
            List<string> lstSelectedFiles = list.Cast<File>().Select(file => file.FullPath).ToList();

            if (_fileRepository.DeleteFiles(lstSelectedFiles))
            {
                // Walks backwards so the indices stay valid even if removing from _files also
                // shrinks list.
                for (int i = list.Count - 1; i >= 0; i--)
                {
                    IFile file = (IFile)list[i];
                    _files.Remove(file);
                }
            }
            else
            {
                throw new DeleteFileOrFolderException();
            }
        }

        /// <summary>
        /// The parameter must be an object[] holding the selected items at index 0 and the target
        /// path at index 1. A target that is not a string arrives as null.
        /// </summary>
        public void UploadFiles(object parameter)
        {
            object[] parameters = (object[])parameter;
            System.Collections.IList list = parameters[0] as System.Collections.IList;
            if (list == null) { return; }

            List<string> lstSelectedFiles = list.Cast<File>().Select(file => file.FullPath).ToList();
            bool bExisting;
            string strTargetPath;

            // If the check returns false, nothing is uploaded and no error is raised. If targets
            // already exist, the user must confirm overwriting them; answering No cancels the
            // upload.
            if (_fileRepository.UploadFilesCheckExistance(lstSelectedFiles, parameters[1] as string, out strTargetPath, out bExisting))
            {
                bool bExecute = true;
                if (bExisting)
                {
                    if (MessageBox.Show(
                            Properties.Resources.UploadFilesExisting,
                            Properties.Resources.UploadFiles,
                            MessageBoxButton.YesNo,
                            MessageBoxImage.Question) == MessageBoxResult.No)
                    {
                        bExecute = false;
                    }
                }

                if (bExecute)
                {
                    if (!_fileRepository.UploadFiles(lstSelectedFiles, strTargetPath))
                    {
                        throw new UploadFileOrFolderException();
                    }
                }
            }
        }

        /// <summary>
        /// Joins RootPath and the name with a slash, then collapses doubled slashes. For example,
        /// RootPath "/" and "a.txt" give "//a.txt" and then "/a.txt"; RootPath "/Data" gives
        /// "/Data/a.txt".
        /// </summary>
        public uint GetFileSize(string fileName)
        {
            string strFilePath = RootPath + "/" + fileName;
            strFilePath = strFilePath.Replace("//", "/");

            return _fileRepository.GetFileSize(strFilePath);
        }

        public bool GetFileBuffer(string fileName, out byte[] buffer, out int fileSize)
        {
            string strFilePath = RootPath + "/" + fileName;
            strFilePath = strFilePath.Replace("//", "/");
            return _fileRepository.GetFileBuffer(strFilePath, out buffer, out fileSize);
        }

        /// <summary>
        /// Shows a warning box and returns false when the repository reports offline; otherwise
        /// returns true.
        /// </summary>
        public bool CheckIsOnline()
        {
            if (!_fileRepository.IsOnline())
            {
                System.Windows.MessageBox.Show(
                    Properties.Resources.DragAndDropIsNotPossible,
                    Properties.Resources.DragAndDrop,
                    MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The parameter is an object[] holding the drag source at index 0 and the selected items
        /// at index 1; if either is missing, the method returns silently. Files that cannot be
        /// opened are counted and reported, but the drag still goes ahead.
        /// </summary>
        public void DoDragDrop(object parameter)
        {
            object[] parameters = (object[])parameter;
            DependencyObject source = parameters[0] as DependencyObject;
            if (source == null) { return; }
            System.Collections.IList list = parameters[1] as System.Collections.IList;
            if (list == null) { return; }

            int iCannotBeOpenedCount = 0;
            int iIndex = 0;
            VirtualFileDataObject.SelectedItem[] allFileData = new VirtualFileDataObject.SelectedItem[list.Count];
            foreach (object item in list)
            {
                if (!(item is File)) { break; }

                File file = (File)item;
                allFileData[iIndex].FileName = file.FileName;
                if (!_fileRepository.CanFileBeOpened(file.FullPath))
                {
                    iCannotBeOpenedCount++;
                }
                allFileData[iIndex].WriteTime = DateTime.Now;
                allFileData[iIndex].FileSize = 0;
                iIndex++;
            }

            // One blocked file shows the singular message and two or more show the plural one. For
            // example, 3 items with 2 blocked show the plural text.
            if (iCannotBeOpenedCount > 0)
            {
                System.Windows.MessageBox.Show(
                    iCannotBeOpenedCount == 1
                        ? Properties.Resources.FileIsNotAllowedDragging
                        : Properties.Resources.FilesAreNotAllowedDragging,
                    Properties.Resources.DragAndDrop,
                        MessageBoxButton.OK,
                        MessageBoxImage.Exclamation);
            }

            VirtualFileDataObject virtualFileDataObject = new VirtualFileDataObject(allFileData, this);
            // These are the Windows shell clipboard formats for virtual files: the file descriptor
            // list, the per-file contents and the performed drop effect.
            virtualFileDataObject.SetData("FileGroupDescriptorW", null);
            virtualFileDataObject.SetData("FileContents", null);
            virtualFileDataObject.SetData("Performed DropEffect", null);

            _dragDropParameter = parameter;
            // WPF's DragDrop.DoDragDrop blocks until the drop completes or is cancelled, and it
            // offers copy only.
            DragDrop.DoDragDrop(source, virtualFileDataObject, DragDropEffects.Copy);
        }

        /// <summary>
        /// A null or non-IFile parameter only clears the content and leaves the flag alone.
        /// Otherwise every command stays disabled until the dispatcher callback below runs.
        /// </summary>
        public void ShowFileContent(object parameter)
        {
            IFile file = parameter as IFile;
            if (file == null)
            {
                FileContent = string.Empty;
                return;
            }
            _bCanExecute = false;

            FileContent = Properties.Resources.StillGettingFileContent;
            // The read runs on a worker thread. The result and the flag reset are marshalled back
            // to the dispatcher captured in the constructor, because bound properties must be set
            // on the UI thread. If the read throws, the view is cleared and the flag is still reset.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                string strFileContent = string.Empty;
                try
                {
                    strFileContent = _fileRepository.GetFileContent(file.FullPath);
                }
                catch (Exception)
                {
                    strFileContent = string.Empty;
                }

                DispatcherObject.Invoke(new Action(() =>
                {
                    FileContent = strFileContent;
                    _bCanExecute = true;
                }));
            });
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The parameter must be a boxed int; null or any other type throws on unboxing.
        /// </summary>
        public void SetJet32Handle(object parameter)
        {
            _fileRepository.SetJet32Handle((int)parameter);
        }
    }
}
