/*
 * Builds folder nodes for the explorer tree from a remote interface identified by an integer
 * handle. Loading is lazy: a folder node gets a single "Dummy" child when it has subfolders, which
 * makes it expandable without listing deeper levels. Listing changes the interface's current
 * directory, so GetFolders saves that directory and restores it around RecursePathFolders.
 * Deleting and gathering files walk the tree recursively and reuse FileRepository with the same
 * handle for file operations. Uploading picks a local folder and hands the remote folder to one
 * native transfer call.
 */
#region using

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel;

#endregion

namespace FenvoDor.ViewClasses.WPF.FileExplorer.Model
{
    public class FolderRepository : IFolderRepository
    {
        #region variables

        /// <summary>
        /// Passed as the first argument of every native call and shared with the FileRepository
        /// instances created here.
        /// </summary>
        private int _jet32Handle;

        #endregion
        #region dll declarations

        private const string SZ_DLL_IMPORT_NAME = "Jet64Ex2.dll";
        /// <summary>
        /// Listing option for folders; FileRepository uses 50 with the same function to list files.
        /// </summary>
        private const int JET32_DIRFUNC_OPTION_FOLDERS = 51;

        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32FilesOfCurrentDirectoryW(long hInterface, byte byOption, string lpszFilter, ref FileDirResult fileDirResult);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32SetCurrentDirectoryW(long hInterface, string lpszDirectory);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32FreeGetFileListW(ref FileDirResult fileDirResult);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetCurrentDirectoryW(long hInterface, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDirectory, int nMaxLen);
        [DllImport(SZ_DLL_IMPORT_NAME)]
        public static extern int Jet32ReconnectionNecessary(uint dwErrorCode);
        [DllImport(SZ_DLL_IMPORT_NAME)]
        public static extern UInt32 Jet32GetLastError();

        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadFTPFileW(long hInterface, string lpszFileName, string lpszRemFileName, int bProgressDialog, uint dwFlags, Jet32TransferCallbackProc lpfnCallback, IntPtr lpParam);

        #endregion
        #region constructors

        public FolderRepository(int jet32Handle)
        {
            _jet32Handle = jet32Handle;
        }

        #endregion

        #region public methods

        public void SetJet32Handle(int nJet32Handle)
        {
            _jet32Handle = nJet32Handle;
        }

        /// <summary>
        /// With bGetSubFolders true, returns the child folders of rootPath; with false, returns a
        /// single node for rootPath itself. Throws GetOrSetDirectoryException if the current
        /// directory cannot be read or restored.
        /// </summary>
        public ObservableCollection<IFolder> GetFolders(string rootPath, IFolder parentFolder, bool bGetSubFolders)
        {
            // get the current folder and set to root before we start recursing
            StringBuilder strBuilder = new StringBuilder(260);
            int bSuccess = Jet32GetCurrentDirectoryW(_jet32Handle, strBuilder, 260);
            if (bSuccess == 0)
            {
                throw new GetOrSetDirectoryException();
            }

            string strPrevDir = strBuilder.ToString();

            // recursive function which returns all subfolders of given root
            ObservableCollection<IFolder> arrFolders = RecursePathFolders(rootPath, parentFolder, bGetSubFolders);

            // reset dir
            if ((bSuccess != 0) && !string.IsNullOrEmpty(strPrevDir))
            {
                if (Jet32SetCurrentDirectoryW(_jet32Handle, strPrevDir) == 0)
                {
                    throw new GetOrSetDirectoryException();
                }
            }

            return (arrFolders);
        }

        /// <summary>
        /// Goes only one level down. For each child folder it asks just how many subfolders that
        /// child has, to decide whether the child gets a placeholder.
        /// </summary>
        private ObservableCollection<IFolder> RecursePathFolders(string rootPath, IFolder parentFolder, bool bGetSubFolders)
        {
            var arrFolders = new ObservableCollection<IFolder>();

            if (Jet32SetCurrentDirectoryW(_jet32Handle, rootPath) != 0)
            {
                // 16 is the struct's size in a 64-bit process: 4 + 4 + 8 bytes.
                FileDirResult result = new FileDirResult
                {
                    dwStructSize = 16,
                };
                if (Jet32FilesOfCurrentDirectoryW(_jet32Handle, JET32_DIRFUNC_OPTION_FOLDERS, string.Empty, ref result) != 0)
                {
                    if (bGetSubFolders)
                    {
                        for (int i = 0; i < result.nNoOfNames; i++)
                        {
                            // pointer to the next string
                            var ptr = new IntPtr(result.lplpszNames.ToInt64() + (i * 8));
                            // Same 8-byte stride through the native array of name pointers as in
                            // FileRepository.
                            FolderName folder = (FolderName)Marshal.PtrToStructure(ptr, typeof(FolderName));

                            // The "." and ".." entries are skipped so they get no nodes.
                            if (folder.strName != "." && folder.strName != "..")
                            {
                                var arrSubFolders = new ObservableCollection<IFolder>();

                                int iSubNoOfNames = 0;
                                string wszFolderName = CombinePath(rootPath, folder.strName);
                                // The current directory is moved into each child, but every child
                                // is entered by its full path, so no step back is needed between
                                // iterations.
                                if (Jet32SetCurrentDirectoryW(_jet32Handle, wszFolderName) != 0)
                                {
                                    FileDirResult subResult = new FileDirResult
                                    {
                                        dwStructSize = 16,
                                    };
                                    if (Jet32FilesOfCurrentDirectoryW(_jet32Handle, JET32_DIRFUNC_OPTION_FOLDERS, string.Empty, ref subResult) != 0)
                                    {
                                        // Only the count is kept, so the child's list is freed at
                                        // once.
                                        iSubNoOfNames = subResult.nNoOfNames;
                                        Jet32FreeGetFileListW(ref subResult);
                                    }
                                }

                                // The placeholder has the label "Dummy" and null children and
                                // parent; DeleteSubFolder recognises exactly this shape.
                                if (iSubNoOfNames > 0)
                                {
                                    arrSubFolders.Add(Folder.CreateInstance("Dummy", null, null, false));
                                }

                                arrFolders.Add(Folder.CreateInstance(wszFolderName, arrSubFolders, parentFolder, false));
                            }
                        }
                    }
                    else
                    {
                        var subs = new ObservableCollection<IFolder>();
                        if (result.nNoOfNames > 0)
                        {
                            subs.Add(Folder.CreateInstance("Dummy", null, null, false));
                        }
                        // With bGetSubFolders false, rootPath gets a placeholder if its listing
                        // has any names.
                        arrFolders.Add(Folder.CreateInstance(rootPath, subs, parentFolder, false));
                    }

                    // Freed only after the loop, because the names were read from this native
                    // list.
                    Jet32FreeGetFileListW(ref result);
                }
            }

            return arrFolders;
        }

        /// <summary>
        /// "/data" + "x" gives "/data/x", and "/" + "x" gives "/x".
        /// </summary>
        private static string CombinePath(string strRoot, string strPath)
        {
            string strCombined = strRoot;
            if (!strCombined.EndsWith("/"))
            {
                strCombined += "/";
            }
            strCombined += strPath;
            return strCombined;
        }

        public bool DeleteFolder(IFolder folder)
        {
            bool bSuccess = true;
            bSuccess &= DeleteSubFolder(folder);
            return bSuccess;
        }

        /// <summary>
        /// Deletes bottom-up: it first replaces a placeholder with the real children, then recurses
        /// into each child, then removes this folder's files followed by the folder path in one
        /// DeleteFiles call. It keeps going after failures and returns true only if every step
        /// succeeded.
        /// </summary>
        public bool DeleteSubFolder(IFolder folder)
        {
            bool bSuccess = true;

            // Delete subfolders
            if (folder.Folders.Count == 1)
            {
                IFolder dummyfolder = folder.Folders[0];
                // A single child with no children list and the label "Dummy" is the placeholder,
                // so the real subfolders are fetched before recursing.
                if (dummyfolder.Folders == null && dummyfolder.FolderLabel == "Dummy")
                {
                    folder.Folders = GetFolders(folder.FullPath, folder, true);
                }
            }

            foreach (IFolder subFolder in folder.Folders)
            {
                bSuccess &= DeleteSubFolder(subFolder);
            }

            var fileRepository = new FileRepository(_jet32Handle);
            var fileList = fileRepository.GetFiles(folder.FullPath).Cast<ViewModel.File>().Select(file => file.FullPath).ToList();
            // The folder path is added last, so it is removed after the files listed before it.
            fileList.Add(folder.FullPath); // only files can be deleted with Jet32RemoveFileW, empty directories too :)
            bSuccess &= fileRepository.DeleteFiles(fileList);

            return bSuccess;
        }

        /// <summary>
        /// Like the file version, but the target is the chosen folder plus this folder's label; the
        /// root "/" maps straight to the chosen folder. On cancel it returns false and removes the
        /// Upload folder only if this call created it.
        /// </summary>
        public bool UploadFilesCheckExistance(IFolder folder, string strPrjPath, out string strDestPath, out bool bFilesExist)
        {
            // default destination is the project location
            strDestPath = string.Empty;
            bFilesExist = false;

            bool bCreatedUploadFolder = false;

            // build destination path
            string strPath = Path.Combine(strPrjPath, "Upload");

            // create Upload folder if it doesn't exist
            if (!Directory.Exists(strPath))
            {
                Directory.CreateDirectory(strPath);
                bCreatedUploadFolder = true;
            }

            // Configure folder browser
            var folderBrowserDialog = new FolderBrowserDialog
            {
                SelectedPath = strPath,
                Description = Resources.UploadDescription
            };

            DialogResult result = FolderBrowserLauncher.ShowFolderBrowser(folderBrowserDialog, null);

            if (result == DialogResult.OK)
            {
                if (folder.FolderLabel != "/")
                {
                    // For example, the chosen folder "D:\Upload" and the label "logs" give
                    // "D:\Upload\logs\".
                    strDestPath = Path.Combine(folderBrowserDialog.SelectedPath, folder.FolderLabel) + @"\";
                }
                else
                {
                    strDestPath = folderBrowserDialog.SelectedPath + @"\";
                }

                // check if files do exist
                var fileList = new List<string>();
                // Collects every local path the folder's files would take, so one existence check
                // covers the whole tree.
                GetAllFiles(folder, strDestPath, fileList);
                bFilesExist = fileList.Any(System.IO.File.Exists);
            }
            else
            {
                if (bCreatedUploadFolder)
                {
                    Directory.Delete(strPath);
                }
                return false;
            }

            // everything went OK we return true
            return true;
        }

        /// <summary>
        /// Adds each file's local target by name, then recurses into every subfolder with the
        /// target extended by its label. It always returns true. Each level calls GetFolders, which
        /// saves and restores the current directory.
        /// </summary>
        public bool GetAllFiles(IFolder folder, string strDestPath, List<string> arrFiles)
        {
            var fileRepository = new FileRepository(_jet32Handle);
            foreach (IFile file in fileRepository.GetFiles(folder.FullPath))
            {
                string strFilePath = ((ViewModel.File)file).FullPath;
                int lastIndex = strFilePath.LastIndexOf("/", StringComparison.Ordinal);
                if (lastIndex > -1)
                {
                    arrFiles.Add(Path.Combine(strDestPath, strFilePath.Substring(lastIndex + 1)));
                }
                else
                {
                    arrFiles.Add(Path.Combine(strDestPath, strFilePath));
                }
            }

            foreach (IFolder fold in GetFolders(folder.FullPath, folder, true))
            {
                GetAllFiles(fold, Path.Combine(strDestPath, fold.FolderLabel), arrFiles);
            }

            return true;
        }

        public bool UploadFolder(IFolder folder, string strPrjPath)
        {
            var cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            int err = Jet32UploadFTPFileW(_jet32Handle, strPrjPath, CombinePath(folder.FullPath, "*.*"), 1, 532u, null, IntPtr.Zero);
            Cursor.Current = cursor;

            return (err != 0);
        }

        #endregion
        #region structs

        /// <summary>
        /// Same layout as FileRepository.FileDirResult; both must match what the native listing
        /// call fills in.
        /// </summary>
        public struct FileDirResult
        {
            public uint dwStructSize;
            public int nNoOfNames;
            public IntPtr lplpszNames;
        }

        /// <summary>
        /// Wraps one LPWStr so an array slot can be marshalled into a managed string.
        /// </summary>
        public struct FolderName
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string strName;
        }

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int Jet32TransferCallbackProc(long hInterface, int nStatus, IntPtr lpData, IntPtr lpParam);

        #endregion
    }
}
