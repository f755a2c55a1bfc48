using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

// Virtual file/folder drag/drop based on:
// http://msdn.microsoft.com/en-us/magazine/cc163557.aspx

namespace Solnolia.Common
{
    /// <summary>
    /// Allows to drag and drop virtual files to another application.         
    /// </summary>
    public class VirtualFileDataObject : DataObject, System.Runtime.InteropServices.ComTypes.IDataObject
    {
        /// <summary>
        /// A requested medium is accepted if it shares at least one of these bits.
        /// </summary>
        private static readonly TYMED[] ALLOWED_TYMEDS = new[] { TYMED.TYMED_ENHMF, TYMED.TYMED_GDI, TYMED.TYMED_HGLOBAL, TYMED.TYMED_ISTREAM, TYMED.TYMED_MFPICT };

        // File field selection flags
        public const int FD_CLSID = 0x1;
        public const int FD_SIZEPOINT = 0x2;
        public const int FD_ATTRIBUTES = 0x4;
        public const int FD_CREATETIME = 0x8;
        public const int FD_ACCESSTIME = 0x10;
        public const int FD_WRITESTIME = 0x20;
        public const int FD_FILESIZE = 0x40;
        public const int FD_PROGRESSUI = 0x4000;
        public const int FD_LINKUI = 0x8000;

        // FILEDESCRIPTOR structure (http://msdn2.microsoft.com/en-us/library/bb773321.aspx)
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        // ReSharper disable once InconsistentNaming
        private struct FILEDESCRIPTOR
        {
            public UInt32 dwFlags;
            public Guid clsid;
            public System.Drawing.Size sizel;
            public System.Drawing.Point pointl;
            public UInt32 dwFileAttributes;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftCreationTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastAccessTime;
            public System.Runtime.InteropServices.ComTypes.FILETIME ftLastWriteTime;
            public UInt32 nFileSizeHigh;
            public UInt32 nFileSizeLow;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public String cFileName;
        }

        // (http://msdn2.microsoft.com/en-us/library/ms648897.aspx)
        public const int GMEM_MOVEABLE = 0x0002;
        public const int GMEM_ZEROINIT = 0x0040;
        public const int GHND = GMEM_MOVEABLE | GMEM_ZEROINIT;
        public const int GMEM_DDESHARE = 0x2000;

        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalAlloc(int uFlags, int dwBytes);
        [DllImport("kernel32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GlobalFree(HandleRef handle);

        public const String CFSTR_PREFERREDDROPEFFECT = "Preferred DropEffect";
        public const String CFSTR_PERFORMEDDROPEFFECT = "Performed DropEffect";
        public const String CFSTR_FILEDESCRIPTORW = "FileGroupDescriptorW";
        public const String CFSTR_FILECONTENTS = "FileContents";

        public struct SelectedItem
        {
            public string FileName;
            public DateTime WriteTime;
            public long FileSize;
        }

        private readonly IRenderDropData iRenderDropData;
        // Data we need access to globally        
        private int lindex;
        private SelectedItem[] selectedItems;

        public const int DV_E_TYMED = unchecked((int)0x80040069);

        /// <summary>Initializes the virtual file drag and drop interactivity.</summary>
        /// <param name="selItems">Array of type <see cref="SelectedItem">selected items struct</see>, representing file name, write time and file size.</param>
        /// <param name="iRenderDropData">Interface defining what happens when a drag drop was initiated.</param>
        public VirtualFileDataObject(SelectedItem[] selItems, IRenderDropData iRenderDropData)
        {
            selectedItems = selItems;
            this.iRenderDropData = iRenderDropData;
        }

        // Build the memory stream for the FileGroupDescriptor (FILEDESCRIPTOR array)        
        private MemoryStream GetFileDescriptor(SelectedItem[] SelectedItems)
        {
            // Copy the FileGroupDescriptorW data into the memory stream
            var ms = new MemoryStream();
            // The group descriptor starts with a 4-byte item count, followed by one FILEDESCRIPTOR
            // per item.
            ms.Write(BitConverter.GetBytes(SelectedItems.Length), 0, 4);

            // Iterate through the selected SelectedItems
            //  adding them to the FILEDESCRIPTOR array
            var fd = new FILEDESCRIPTOR();
            foreach (var item in SelectedItems)
            {
                fd.cFileName = item.FileName;
                long adjustTime = item.WriteTime.ToFileTimeUtc();
                // FILETIME splits the 64-bit UTC tick count into high and low 32-bit halves.
                fd.ftLastWriteTime.dwHighDateTime = (int)(adjustTime >> 32);
                fd.ftLastWriteTime.dwLowDateTime = (int)(adjustTime & 0xffffffff);                

                // The file size is split the same way into high and low 32-bit words.
                fd.nFileSizeHigh = (uint)((ulong)iRenderDropData.GetFileSize(item.FileName) >> 32);
                fd.nFileSizeLow = iRenderDropData.GetFileSize(item.FileName) & 0xffffffff;
                // Only the size and write time fields are valid for the receiver, and it is asked
                // to show progress.
                fd.dwFlags = FD_FILESIZE | FD_WRITESTIME | FD_PROGRESSUI;

                // Determine the size of the FileDescriptor, create the unmanaged memory, and marshal the managed struct to the unmanaged memory.
                int size = Marshal.SizeOf(fd);
                IntPtr p = Marshal.AllocHGlobal(size);
                // Copying through unmanaged memory yields the exact native layout, including the
                // fixed 260-char name buffer.
                Marshal.StructureToPtr(fd, p, true);

                // Create a byte array and copy the unmanaged memory to it.
                byte[] b = new byte[size];
                Marshal.Copy(p, b, 0, size);

                // Free the unmanaged memory.
                Marshal.FreeHGlobal(p);

                // Add the bytes representing the FileDescriptor structure to the memory stream.                
                ms.Write(b, 0, b.Length);
            }
            return ms;
        }

        // Build the memory stream for the FileContents (contents of the file)
        private MemoryStream GetFileContents(SelectedItem[] SelectedItems, int FileNumber)
        {
            // Get the file data for the selected item (FileNumber)
            MemoryStream fileContents = null;

            // The index comes from the drop target; an out-of-range index returns null instead of
            // throwing.
            if (SelectedItems != null && FileNumber < SelectedItems.Length)
            {
                fileContents = new MemoryStream();

                // Use the FileNumber to index into the selected SelectedItems
                SelectedItem item = SelectedItems[FileNumber];

                // Get the contents of the file.            
                if (!iRenderDropData.GetFileBuffer(item.FileName, out var contents, out var size))
                {
                    return null;
                }

                // Copy the contents into the memory stream.                
                if (contents == null || contents.Length == 0)
                {
                    contents = new byte[1];
                    size = 1;
                }
                fileContents.Write(contents, 0, size);
            }
            return fileContents;
        }

        /// <summary>
        /// Base class override to handle fake format types.
        /// </summary>        
        public override object GetData(string format, bool autoConvert)
        {
            // Streams are built only when the target asks for them, so each file's content is read
            // once per request, not for the whole selection up front.
            if (string.Compare(format, CFSTR_FILEDESCRIPTORW, StringComparison.OrdinalIgnoreCase) == 0)
            {
                if (selectedItems != null)
                {
                    // The wait cursor stays until the target queries the performed drop effect,
                    // which marks the end of the drop.
                    cursorRemembered = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;

                    // Return the memory stream for the FileGroupDescriptor
                    // (which contains the FILEDESCRIPTOR structures)
                    var ms = GetFileDescriptor(selectedItems);
                    SetData(CFSTR_FILEDESCRIPTORW, ms);

                }
            }
            else if (string.Compare(format, CFSTR_FILECONTENTS, StringComparison.OrdinalIgnoreCase) == 0)
            {
                cursorRemembered = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // Return the memory stream for the FileContents
                // (which contains the contents of the file)
                var ms = GetFileContents(selectedItems, lindex);
                SetData(CFSTR_FILECONTENTS, ms);
            }
            else
            {
                // check for file drop done
                if (string.Compare(format, CFSTR_PERFORMEDDROPEFFECT, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    Cursor.Current = cursorRemembered;
                }
            }
            // SetData above stores the stream, so the base call returns it.
            return base.GetData(format, autoConvert);
        }

        /// <summary>
        /// Interface override called by a target to get the data from this source.
        /// </summary>        
        [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        void System.Runtime.InteropServices.ComTypes.IDataObject.GetData(ref FORMATETC formatetc, out STGMEDIUM medium)
        {
            // The FileContents request carries the file's index in lindex; it is saved so the
            // managed GetData can pick that file.
            if (formatetc.cfFormat == (short)DataFormats.GetFormat(CFSTR_FILECONTENTS).Id)
            {
                lindex = formatetc.lindex;                
            }
            medium = new STGMEDIUM();
            if (GetTymedUseable(formatetc.tymed))
            {
                if ((formatetc.tymed & TYMED.TYMED_HGLOBAL) != 0)
                {
                    medium.tymed = TYMED.TYMED_HGLOBAL;
                    // Allocate the global memory object that holds the resulting information
                    medium.unionmember = GlobalAlloc(GMEM_DDESHARE | GMEM_MOVEABLE | GMEM_ZEROINIT, 1);
                    if (medium.unionmember == IntPtr.Zero)
                        throw new OutOfMemoryException();
                    try
                    {
                        // Fetch the actual data into the IntPtr.
                        ((System.Runtime.InteropServices.ComTypes.IDataObject)this).GetDataHere(ref formatetc, ref medium);
                    }
                    catch
                    {
                        // Something has gone wrong. Release the allocated global memory.
                        GlobalFree(new HandleRef(medium, medium.unionmember));
                        medium.unionmember = IntPtr.Zero;
                        throw;
                    }
                }
                else
                {
                    // Relay to GetDataHere.
                    medium.tymed = formatetc.tymed;
                    ((System.Runtime.InteropServices.ComTypes.IDataObject)this).GetDataHere(ref formatetc, ref medium);
                }
            }
            else
            {
                 // An unsupported storage medium is reported to the caller with the COM DV_E_TYMED
                 // result.
                 Marshal.ThrowExceptionForHR(DV_E_TYMED);
            }
        }

        private static bool GetTymedUseable(TYMED tymed)
        {
            for (int i = 0; i < ALLOWED_TYMEDS.Length; i++)
            {
                if ((tymed & ALLOWED_TYMEDS[i]) != 0)
                {
                    return true;
                }
            }
            return false;
        }

        private Cursor cursorRemembered;
    }
}
