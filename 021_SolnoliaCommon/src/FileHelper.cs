using System.Diagnostics;
using System.IO;

namespace Solnolia.Common
{
  /// <summary>
  /// File and directory helper methods
  /// </summary>
  public class FileHelper
  {
    /// <summary>
    /// Removes for all files in a directory (including subdirectories) the read-only attribute. 
    /// </summary>    
    /// <param name="directoryPath">The parent directory path to proceed.</param>   
    /// <returns> <c>True</c> if directory path exists; otherwise <c>False</c></returns>
    public static bool ClearReadonlyFlag(string directoryPath)
    {
      // A missing path returns false without touching anything.
      if (Directory.Exists(directoryPath))
      {
        // All file paths in the tree are collected first, so an unreadable subfolder throws here
        // before any flag changes. Directory attributes are left unchanged.
        foreach (var fileName in Directory.GetFiles(directoryPath, "*", SearchOption.AllDirectories))
        {
          var fileInfo = new FileInfo(fileName);
          if (fileInfo.IsReadOnly)
          {
            Debug.WriteLine($"[ClearReadonlyFlag] Removed read-only flag of file: {fileInfo.FullName}");
            fileInfo.IsReadOnly = false;
          }
        }
        return true;
      }
      return false;
    }
  }
}
