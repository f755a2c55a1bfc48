using System.IO;
using Solnolia.Common.LibraryManager;

namespace Solnolia.Common.CodeGen
{
    /// <summary>
    /// Represents a fileinfo
    /// </summary>
    public class FileInfos
    {
        /// <summary>
        /// Libraryinformation meta data
        /// </summary>
        public LibraryDescriptor LibraryDescriptor { get; set; }

        /// <summary>
        /// fileinfo of library selectiontool v3
        /// </summary>
        public FileInfo FileInfo { get; set; }
    }
}
