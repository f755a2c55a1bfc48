/*
 * A folder tree node holding a label, full path, child folders, parent link and emptiness flag. It
 * is built only through CreateInstance because the constructor is private. Folders and IsEmpty
 * remain publicly settable afterwards.
 */
using System.Collections.ObjectModel;

namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public class Folder : IFolder
    {
        #region Properties
        public string FolderLabel { get; private set; }

        public string FullPath { get; private set; }

        public ObservableCollection<IFolder> Folders { get; set; }

        public IFolder ParentFolder { get; private set; }

        public bool IsEmpty { get; set; }

        #endregion

        #region Constructors

        private Folder()
        {
        }
        #endregion

        #region Methods

        internal static Folder CreateInstance(
            string dir,
            ObservableCollection<IFolder> folders,
            IFolder parentFolder,
            bool bIsEmpty)
        {
            var folder = new Folder
            {
                FolderLabel = GetFolderLabel(dir),
                FullPath = dir,
                Folders = folders,
                ParentFolder = parentFolder,
                IsEmpty =  bIsEmpty
            };

            return folder;
        }

        private static string GetFolderLabel(string fullPath)
        {
            // "/" keeps itself as its label, because cutting after its only slash would leave an
            // empty string.
            if (fullPath == "/")
            {
                return fullPath;
            }

            // For example, "usr/bin" gives "bin", and "data", which has no slash, is returned
            // whole.
            var index = fullPath.LastIndexOf('/');

            if (index == -1)
            {
                return fullPath;
            }

            return fullPath.Substring(index + 1);
        }
        #endregion
    }
}
