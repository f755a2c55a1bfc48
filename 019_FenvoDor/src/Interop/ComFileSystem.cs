using System.IO;
using System.Runtime.InteropServices;
using JSlib;

namespace FenvoDor.Interop;

/// <summary>
/// Represents a .Net COM interface to the file system
/// This class provides access to existing files or directories in the file system.
/// </summary>
[ComVisible( true )]
public class ComFileSystem
{
	/// <summary>
	/// Copies an existing file to a new file.
	/// Overwriting a file of the same name is not allowed.
	/// </summary>
	/// <param name="srcPath">Full path to the source file to copy.</param>
	/// <param name="destPath">Full path to the destination file to copy the file to.</param>
	public void CopyFile(string srcPath, string destPath, bool b)
	{
		// The third argument is ignored. File.Copy without overwrite throws if destPath already
		// exists.
		File.Copy(srcPath, destPath);
	}

	/// <summary>
	/// Not available to scripts. GetFile and OpenTextFile always throw.
	/// </summary>
	public int GetFile(string path)
	{
		throw new System.NotSupportedException();
	}

	public int OpenTextFile(string path)
	{
		throw new System.NotSupportedException();
	}

	/// <summary>
	/// Determine if the folder exists.
	/// </summary>
	/// <param name="path">Folder to check.</param>
	/// <returns>True if folder exists, false if the folder does not exist or if the path is null.</returns>
	public bool FolderExists(string path)
	{
		return path != null && Directory.Exists(path);
	}

	/// <summary>
	/// Create a folder with the given name.
	/// </summary>
	/// <param name="path">Name of folder to create.</param>
	public void CreateFolder(string path)
	{
		// A null path does nothing. Creating a folder that already exists does not fail.
		if (path != null)
		{
			Directory.CreateDirectory(path);
		}
	}

	/// <summary>
	/// Does the file exist.
	/// </summary>
	/// <param name="path">File to check.</param>
	/// <returns>True if file exists, false if the file does not exist or if the path is null.</returns>
	public bool FileExists(string path)
	{
		return path != null && File.Exists(path);
	}
}
