/*
 * Read-only file entry for display, where date, type and size are already strings.
 */
namespace FenvoDor.ViewClasses.WPF.FileExplorer.ViewModel
{
    public interface IFile
    {
        string FullPath { get; }
        string FileName { get; }
        string FileDate { get; }
        string FileType { get; }
        string FileSize { get; }
    }
}
