/*
 * A read-only file entry built only through CreateInstance from a path and preformatted date, type
 * and size strings, with the name taken from the path.
 */
namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public class File : IFile
    {
        public string FileName { get; private set; }

        public string FullPath { get; private set; }

        public string FileDate { get; private set; }

        public string FileType { get; private set; }

        public string FileSize { get; private set; }

        internal static File CreateInstance(
            string strFullPath,
            string strDate,
            string strType,
            string strSize)
        {
            File file = new File
            {
                FileName = GetFileLabel(strFullPath),
                FullPath = strFullPath,
                FileDate = strDate,
                FileType = strType,
                FileSize = strSize
            };

            return file;
        }

        private static string GetFileLabel(string fullPath)
        {
            // For example, "/data/log.txt" gives "log.txt", a path without "/" is returned whole,
            // and a trailing "/" gives an empty name.
            var index = fullPath.LastIndexOf("/", System.StringComparison.Ordinal);
            if (index > -1)
                return fullPath.Substring(index + 1);
            return fullPath;
        }
    }
}
