/*
 * Gives a file explorer view access to remote files through a native interface identified by an
 * integer handle. It can list one directory's files, delete files, test whether a file opens, read
 * a file as preview text or as raw bytes, and pick a local folder to upload into. Listing changes
 * the interface's current directory, so GetFiles saves that directory first and restores it
 * afterwards; this restore happens whenever no exception interrupts the method. Every read opens
 * the file, pulls 1024-byte chunks through one unmanaged buffer into a managed array, frees that
 * buffer and closes the file. Each call uses whatever handle is stored at that moment, and
 * SetJet32Handle can replace it.
 */
#region using

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Solnolia.Jet64DotNet;
using FenvoDor.Properties;
using FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel;

#endregion

namespace FenvoDor.ViewClasses.WPF.FileExplorer.Model
{
    public class FileRepository : IFileRepository
    {
        #region variables

        /// <summary>
        /// Passed as the first argument of every native call here, widened to the long parameter.
        /// IsOnline treats zero as online without querying anything.
        /// </summary>
        private int _jet32Handle;

        #endregion

        #region dll stuff

        private const string SZ_DLL_IMPORT_NAME = "Jet64Ex2.dll";
        /// <summary>
        /// Listing option that asks Jet32FilesOfCurrentDirectoryW for files; FolderRepository
        /// passes 51 to the same function to get folders.
        /// </summary>
        private const int JET32_DIRFUNC_OPTION_FILES = 50;
        /// <summary>
        /// Open flag used by CanFileBeOpened, GetFileContent, GetFileSize and GetFileBuffer.
        /// </summary>
        private const int JET32_FILEOPENFLAGS_READ = 0;

        #endregion
        #region constructors

        /// <summary>
        /// Only stores the handle; no native call is made until a method needs it.
        /// </summary>
        public FileRepository(int jet32Handle)
        {
            _jet32Handle = jet32Handle;
        }

        #endregion

        #region public methods

        /// <summary>
        /// Later calls use the new handle; a call that is already running keeps reading the field
        /// as it goes.
        /// </summary>
        public void SetJet32Handle(int nJet32Handle)
        {
            _jet32Handle = nJet32Handle;
        }

        /// <summary>
        /// Returns one IFile per name the interface lists in strPath. Throws
        /// GetOrSetDirectoryException if the current directory cannot be read or restored. If
        /// strPath cannot be entered or the listing call fails, the collection comes back empty.
        /// </summary>
        public ObservableCollection<IFile> GetFiles(string strPath)
        {
            ObservableCollection<IFile> arrFiles = new ObservableCollection<IFile>();

            // get the current folder and set to root before we start recursing
            StringBuilder strBuilder = new StringBuilder(260);
            // The capacity and the maximum length are both 260, so the directory path is read into
            // a buffer of that size.
            int bSuccess = Jet32GetCurrentDirectoryW(_jet32Handle, strBuilder, 260);
            if (bSuccess == 0)
            {
                throw new GetOrSetDirectoryException();
            }

            // working path
            string strPrevDir = strBuilder.ToString();

            // set the the new path
            if (Jet32SetCurrentDirectoryW(_jet32Handle, strPath) != 0)
            {
                // 16 is the struct's size in a 64-bit process: a 4-byte uint, a 4-byte int and an
                // 8-byte pointer.
                FileDirResult result = new FileDirResult
                {
                    dwStructSize = 16,
                };

                // try to get the files of the current directory
                if (Jet32FilesOfCurrentDirectoryW(_jet32Handle, JET32_DIRFUNC_OPTION_FILES, string.Empty, ref result) != 0)
                {
                    // number of names
                    for (int i = 0; i < result.nNoOfNames; i++)
                    {
                        // pointer to the next string
                        var ptr = new IntPtr(result.lplpszNames.ToInt64() + (i * 8));
                        // lplpszNames points to an array of 8-byte string pointers, so entry i
                        // sits at base + i * 8; for example, i = 2 reads base + 16. PtrToStructure
                        // reads that pointer and marshals the wide string it points to.
                        FileName file = (FileName)Marshal.PtrToStructure(ptr, typeof(FileName));
                        // The listed name is joined to the requested path with a forward slash, so
                        // later native calls get a full remote path.
                        string strFile = CombinePath(strPath, file.strName);

                        uint lpdwFileSize = 0u;

                        // Decides whether the entry shows its date and size; when false, only the
                        // path and possibly the extension are filled in.
                        bool bToAdd = true;

                        string strFileDate = "";
                        string strFileType = "";

                        // If the size query fails, the entry is still added, but with the date,
                        // size and extension all empty.
                        if (Jet32GetFileSizeW(_jet32Handle, strFile, ref lpdwFileSize) != 0)
                        {
                            try
                            {
                                object lpvFileDate = null;
                                // The return value is ignored; only the type of the returned
                                // object matters.
                                Jet32GetFileDateW(_jet32Handle, strFile, ref lpvFileDate);

                                if (lpvFileDate is DateTime)
                                {
                                    DateTime lpFileTime = (DateTime)lpvFileDate;
                                    strFileDate = lpFileTime.ToString(CultureInfo.CurrentCulture);
                                    // A file whose date has the year 1899 keeps its entry but is
                                    // listed with empty date and size.
                                    if (lpFileTime.Year == 1899)
                                    {
                                        bToAdd = false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // An exception from the date query blanks the date and size but
                                // still lets the extension be computed.
                                bToAdd = false;
                            }

                            // The extension is the text after the last dot of the full path;
                            // "/data/log.txt" gives "txt", and a path with no dot leaves it empty.
                            int lastIndex = strFile.LastIndexOf('.');
                            if (lastIndex > -1)
                            {
                                strFileType = strFile.Substring(lastIndex + 1);
                            }
                        }
                        else
                        {
                            bToAdd = false;
                        }

                        // build the file entity and add it to the out-parameter
                        if (bToAdd)
                        {
                            // The size is formatted with the invariant culture, so it is plain
                            // digits whatever the user's locale.
                            arrFiles.Add(ViewModel.File.CreateInstance(strFile, strFileDate, strFileType,
                                                         lpdwFileSize.ToString(CultureInfo.InvariantCulture)));
                        }
                        else
                        {
                            arrFiles.Add(ViewModel.File.CreateInstance(strFile, string.Empty, strFileType, string.Empty));
                        }
                    }
                    // Freed only after the loop, because the name pointers read above belong to
                    // this native list.
                    Jet32FreeGetFileListW(ref result);
                }
            }

            // reset dir
            if ((bSuccess != 0) && !string.IsNullOrEmpty(strPrevDir))
            {
                // Restoring the previous directory keeps the interface's state as the caller left
                // it; failing to restore is reported as an exception.
                if (Jet32SetCurrentDirectoryW(_jet32Handle, strPrevDir) == 0)
                {
                    throw new GetOrSetDirectoryException();
                }
            }

            // return the list of files
            return arrFiles;
        }

        /// <summary>
        /// Adds a "/" only when it is missing: "/data" + "a.txt" gives "/data/a.txt", and "/" +
        /// "a.txt" gives "/a.txt".
        /// </summary>
        private static string CombinePath(string strPath, string strFile)
        {
            string strCombined = strPath;
            if (!strCombined.EndsWith("/"))
            {
                strCombined += "/";
            }
            strCombined += strFile;
            return strCombined;
        }

        /// <summary>
        /// Attempts every path even after a failure. Returns true only if every removal succeeded,
        /// and true for an empty list.
        /// </summary>
        public bool DeleteFiles(List<string> arrPaths)
        {
            bool bSuccess = true;

            foreach (string wszFileName in arrPaths)
            {
                bSuccess &= Jet32RemoveFileW(_jet32Handle, wszFileName) != 0;
            }

            return bSuccess;
        }

        /// <summary>
        /// Opens for reading and closes again at once, so a successful check leaves no open file
        /// behind.
        /// </summary>
        public bool CanFileBeOpened(string strPath)
        {
            long lFileID = 0;
            if (Jet32OpenFileW(_jet32Handle, strPath, JET32_FILEOPENFLAGS_READ, ref lFileID) != 0)
            {
                //file could be opened, return true
                Jet32CloseFile(_jet32Handle, (int)lFileID);
                return true;
            }

            //file could not be opened
            return false;
        }

        /// <summary>
        /// Returns the file as preview text, or a marker "&gt;&gt;&gt; message &lt;&lt;&lt;" when
        /// the file cannot be opened, is empty, is over 102400 bytes, looks binary, or an exception
        /// occurs. The encoding is chosen from the byte order mark.
        /// </summary>
        public string GetFileContent(string strPath)
        {
            string strFileContent = string.Empty;

            try
            {
                long lFileID = 0;
                if (Jet32OpenFileW(_jet32Handle, strPath, JET32_FILEOPENFLAGS_READ, ref lFileID) != 0)
                {
                    uint dwSize = 0u;
                    // When the size query fails with that one error code, the file is read until
                    // it ends, with the same 102400-byte limit. Any other failure leaves the
                    // content empty, but the file is still closed.
                    if (Jet32GetFileSizeW(_jet32Handle, strPath, ref dwSize) == 0)
                    {
                        // get extented file size information for large files
                        if (Jet32GetLastError() == 536876007u)
                        {
                            // In this branch dwSize stays 0, so the byte order mark checks below
                            // use the number of bytes read instead.
                            byte[] byBuffer = new byte[102400];

                            int iBytesRead = 0;
                            int iBufferSize = 0;

                            // The unmanaged buffer matches the 1024 bytes requested from each
                            // read, so one chunk always fits.
                            IntPtr pInBuffer = Marshal.AllocHGlobal(1024);

                            bool bLoop = false;
                            bool bTooLarge = false;

                            // read the file block by block until we reached max filesize
                            while (!bLoop)
                            {
                                // The loop ends when the read call fails or returns zero bytes.
                                if ((Jet32FileRead(_jet32Handle, (int)lFileID, 1024, 0, '\0', ref iBytesRead, pInBuffer) != 0) && iBytesRead > 0)
                                {
                                    // Checked before copying: with 101900 bytes held and 1024 more
                                    // read, 102924 exceeds 102400, so the loop stops and the
                                    // too-large marker is shown.
                                    if ((iBufferSize + iBytesRead) > 102400)
                                    {
                                        bTooLarge = true;
                                        break;
                                    }
                                    Marshal.Copy(pInBuffer, byBuffer, iBufferSize, iBytesRead);
                                    iBufferSize += iBytesRead;
                                }
                                else
                                {
                                    bLoop = true;
                                }
                            }

                            // Reached after both a normal end and the break, so the unmanaged
                            // buffer is always released on this path.
                            Marshal.FreeHGlobal(pInBuffer);

                            if (bTooLarge)
                            {
                                strFileContent = ">>> " + Resources.FilesLarger100kByteCantBeDisplayed + " <<<";
                            }
                            else
                            {
                                // determine encoding of the first three bytes
                                // (according to http://msdn.microsoft.com/en-us/library/ms243264(v=vs.110).aspx)
                                if (iBufferSize >= 2 && byBuffer[0] == 0xFF && byBuffer[1] == 0xFE)
                                {
                                    strFileContent = Encoding.Unicode.GetString(byBuffer, 0, iBufferSize);
                                }
                                else if (iBufferSize >= 3 && byBuffer[0] == 0xEF && byBuffer[1] == 0xBB && byBuffer[2] == 0xBF)
                                {
                                    strFileContent = Encoding.UTF8.GetString(byBuffer, 0, iBufferSize);
                                }
                                else
                                {
                                    strFileContent = Encoding.GetEncoding(850).GetString(byBuffer, 0, iBufferSize);
                                }

                                // Four NUL characters in a row in the decoded text mark the file
                                // as binary, and the marker replaces the content.
                                if (strFileContent.Contains("\0\0\0\0"))
                                {
                                    strFileContent = ">>> " + Resources.BinaryFilesCantBeDisplayed + " <<<";
                                }
                            }
                        }
                    }
                    else if (dwSize > 0)
                    {
                        // Here the size is known up front, so the managed buffer is allocated at
                        // exactly dwSize bytes.
                        if (dwSize <= 102400)
                        {
                            // read file
                            byte[] byBuffer = new byte[dwSize];

                            int iBytesRead = 0;
                            int iBufferSize = 0;

                            IntPtr pInBuffer = Marshal.AllocHGlobal(1024);

                            bool bLoop = false;

                            // read the file block by block
                            while (!bLoop)
                            {
                                // Same chunked read as above: it stops when the read call fails or
                                // returns zero bytes.
                                if ((Jet32FileRead(_jet32Handle, (int)lFileID, 1024, 0, '\0', ref iBytesRead, pInBuffer) != 0) && iBytesRead > 0)
                                {
                                    Marshal.Copy(pInBuffer, byBuffer, iBufferSize, iBytesRead);
                                    iBufferSize += iBytesRead;
                                }
                                else
                                {
                                    bLoop = true;
                                }
                            }

                            Marshal.FreeHGlobal(pInBuffer);

                            // determine encoding of the first three bytes
                            // (according to http://msdn.microsoft.com/en-us/library/ms243264(v=vs.110).aspx)
                            if (dwSize >= 2 && byBuffer[0] == 0xFF && byBuffer[1] == 0xFE)
                            {
                                strFileContent = Encoding.Unicode.GetString(byBuffer, 0, iBufferSize);
                            }
                            else if (dwSize >= 3 && byBuffer[0] == 0xEF && byBuffer[1] == 0xBB && byBuffer[2] == 0xBF)
                            {
                                strFileContent = Encoding.UTF8.GetString(byBuffer);
                            }
                            else
                            {
                                strFileContent = Encoding.GetEncoding(850).GetString(byBuffer, 0, iBufferSize);
                            }

                            if (strFileContent.Contains("\0\0\0\0"))
                            {
                                strFileContent = ">>> " + Resources.BinaryFilesCantBeDisplayed + " <<<";
                            }
                        }
                        else
                        {
                            // Files whose reported size is over 102400 bytes are not read at all.
                            strFileContent = ">>> " + Resources.FilesLarger100kByteCantBeDisplayed + " <<<";

                        }
                    }
                    else
                    {
                        // A size of zero with a successful query is reported as an empty file.
                        strFileContent = ">>> " + Resources.EmptyFileWarning + " <<<";
                    }

                    Jet32CloseFile(_jet32Handle, (int)lFileID);

                }
                else
                {
                    strFileContent = ">>> " + Resources.FileCannotBeOpenendWarning + " <<<";
                }

            }
            catch (Exception ex)
            {
                // Any exception, from the native calls or the decoding, is shown to the user as
                // its message inside the same markers.
                strFileContent = ">>> " + ex.Message + " <<<";
            }


            return strFileContent;
        }

        /// <summary>
        /// Creates the Upload folder under the project path if it is missing and opens a folder
        /// browser there. On OK it returns the chosen folder with a trailing backslash and whether
        /// any of the given files' names already exist there. On cancel it deletes the Upload
        /// folder only if this call created it, and returns false.
        /// </summary>
        public bool UploadFilesCheckExistance(List<string> arrPaths, string strPrjPath, out string strDestPath, out bool bFilesExist)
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

            // Passes null as the second argument of the launcher.
            DialogResult result = FolderBrowserLauncher.ShowFolderBrowser(folderBrowserDialog, null);

            if (result == DialogResult.OK)
            {
                strDestPath = folderBrowserDialog.SelectedPath;

                if (!strDestPath.EndsWith(@"\"))
                {
                    strDestPath += @"\";
                }

                // check if files do exist
                var fileList = new List<string>();
                // Only the name after the last "/" is kept: "/data/a.txt" becomes "a.txt" inside
                // the chosen folder, and a path with no "/" is used whole.
                for (int i = 0; i < arrPaths.Count; i++)
                {
                    string strFilePath = arrPaths[i];
                    int lastIndex = strFilePath.LastIndexOf("/", StringComparison.Ordinal);
                    if (lastIndex > -1)
                    {
                        fileList.Add(Path.Combine(strDestPath, strFilePath.Substring(lastIndex + 1)));
                    }
                    else
                    {
                        fileList.Add(Path.Combine(strDestPath, strFilePath));
                    }
                }

                // True as soon as any target file exists locally; the remaining paths are not
                // checked.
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
        /// Pairs every entry of arrPaths with the same strDestPath, then makes one library call for
        /// the whole list. The result is true only when that call returns true.
        /// </summary>
        public bool UploadFiles(List<string> arrPaths, string strDestPath)
        {
            var bSuccess = true;

            var arrSourcePath = new List<string>();
            for (int i = 0; i < arrPaths.Count; i++)
            {
                arrSourcePath.Add(strDestPath);
            }

            var cursor = Cursor.Current;
            // The wait cursor is shown only during the blocking transfer call, and the previous
            // cursor is put back afterwards.
            Cursor.Current = Cursors.WaitCursor;

            bSuccess &= Solnolia.Jet64DotNet.Jet32.Jet32UploadFTPFileList(_jet32Handle, arrSourcePath, arrPaths, true, 20u, null, IntPtr.Zero);

            Cursor.Current = cursor;

            return bSuccess;
        }

        /// <summary>
        /// Returns the size the interface reports for a file that opens, and 0 when it cannot be
        /// opened or an exception occurs. The size call's return value is ignored, so a failed
        /// query also yields 0.
        /// </summary>
        public uint GetFileSize(string fileName)
        {
            try
            {
                long lFileID = 0;
                if (Jet32OpenFileW(_jet32Handle, fileName, JET32_FILEOPENFLAGS_READ, ref lFileID) != 0)
                {
                    uint lpdwFileSize = 0u;
                    Jet32GetFileSizeW(_jet32Handle, fileName, ref lpdwFileSize);

                    Jet32CloseFile(_jet32Handle, (int)lFileID);

                    return lpdwFileSize;
                }
            }
            catch (Exception)
            {

            }

            return 0u;
        }

        /// <summary>
        /// Reads the whole file into a buffer that starts at 1 MiB. The buffer can be longer than
        /// the data, so fileSize gives the count of valid bytes. Returns true whenever the file
        /// opened; an empty file then gives a null buffer and fileSize 0. Returns false if the open
        /// fails or an exception occurs.
        /// </summary>
        public bool GetFileBuffer(string fileName, out Byte[] buffer, out Int32 fileSize)
        {
            buffer = null;
            fileSize = 0;

            try
            {
                long lFileID = 0;
                if (Jet32OpenFileW(_jet32Handle, fileName, JET32_FILEOPENFLAGS_READ, ref lFileID) != 0)
                {
                    uint iFileSize = 0u;
                    Jet32GetFileSizeW(_jet32Handle, fileName, ref iFileSize);

                    if (iFileSize > 0)
                    {
                        int iMaxFileSize = 1024 * 1024;
                        byte[] byBuffer = new byte[iMaxFileSize];

                        int iBytesRead = 0;
                        int iBufferSize = 0;

                        IntPtr pInBuffer = Marshal.AllocHGlobal(1024);

                        bool bLoop = true;

                        // read the file block by block, growing the buffer when needed
                        while (bLoop)
                        {
                            if ((Jet32FileRead(_jet32Handle, (int)lFileID, 1024, 0, '\0', ref iBytesRead, pInBuffer) != 0) && iBytesRead > 0)
                            {
                                // Grows before copying: with 1048576 bytes full and 1024 more
                                // read, the buffer becomes 10485760 bytes.
                                if ((iBufferSize + iBytesRead) > iMaxFileSize)
                                {
                                    // The buffer is too small, increase its size
                                    iMaxFileSize *= 10;
                                    Array.Resize(ref byBuffer, iMaxFileSize);
                                }

                                Marshal.Copy(pInBuffer, byBuffer, iBufferSize, iBytesRead);
                                iBufferSize += iBytesRead;
                            }
                            else
                            {
                                bLoop = false;
                            }
                        }

                        Marshal.FreeHGlobal(pInBuffer);

                        buffer = byBuffer;
                        fileSize = iBufferSize;
                    }

                    Jet32CloseFile(_jet32Handle, (int)lFileID);
                    return true;
                }
            }
            catch (Exception)
            {
                buffer = null;
                return false;
            }

            return false;
        }

        /// <summary>
        /// A zero handle counts as online without a query; any other handle is online when the
        /// connect status is nonzero.
        /// </summary>
        public bool IsOnline()
        {
            return _jet32Handle == 0 || Convert.ToBoolean(Jet32.Jet32ConnectStatus(_jet32Handle));
        }

        #endregion
        #region dll declarations

        #region file functions

        /// <summary>
        /// Each import below returns an int that callers here treat as success when nonzero;
        /// Jet32GetLastError instead returns the error code.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32FilesOfCurrentDirectoryW(long hInterface, byte byOption, string lpszFilter, ref FileDirResult fileDirResult);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32SetCurrentDirectoryW(long hInterface, string lpszDirectory);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetCurrentDirectoryW(long hInterface, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpszDirectory, int nMaxLen);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32FreeGetFileListW(ref FileDirResult fileDirResult);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetFileSizeW(long hInterface, string lpszFile, ref uint lpdwFileSize);
        /// <summary>
        /// A ref object parameter is marshalled as a COM VARIANT by default, which is why a date
        /// can arrive as a boxed DateTime.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32GetFileDateW(long hInterface, string lpszFile, ref object lpvFileDate);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32RemoveFileW(long hInterface, string lpszFile);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32OpenFileW(long hInterface, string lpszFile, byte byFlags, ref long lplFileID);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32CloseFile(long hInterface, int lFileID);
        /// <summary>
        /// Reads up to lSize bytes into lpbyData and reports the count through lplRetSize; all
        /// callers here pass 1024.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32FileRead(long hInterface, int lFileID, int lSize, byte byFlags, char chEOL, ref int lplRetSize, IntPtr lpbyData);
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern int Jet32UploadFTPFileW(long hInterface, string lpszFileName, string lpszRemFileName, int bProgressDialog, uint dwFlags, Jet32TransferCallbackProc lpfnCallback, IntPtr lpParam);
        /// <summary>
        /// Consulted right after a failed size query, to tell which fallback GetFileContent takes.
        /// </summary>
        [DllImport(SZ_DLL_IMPORT_NAME, CharSet = CharSet.Unicode)]
        public static extern UInt32 Jet32GetLastError();

        #endregion

        #region structs

        /// <summary>
        /// Sequential layout by default; the field order and sizes must match what the native
        /// listing call fills in.
        /// </summary>
        public struct FileDirResult
        {
            public uint dwStructSize;
            public int nNoOfNames;
            /// <summary>
            /// Points to a native array of string pointers that the library owns;
            /// Jet32FreeGetFileListW releases it.
            /// </summary>
            public IntPtr lplpszNames;
        }

        /// <summary>
        /// Wraps a single LPWStr so PtrToStructure can turn one array slot into a managed string.
        /// </summary>
        public struct FileName
        {
            [MarshalAs(UnmanagedType.LPWStr)] 
            public string strName;
        }

        /// <summary>
        /// Callback type for transfer progress; the calls in this class pass null.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate int Jet32TransferCallbackProc(long hInterface, int nStatus, IntPtr lpData, IntPtr lpParam);

        #endregion

        #endregion
    }
}
