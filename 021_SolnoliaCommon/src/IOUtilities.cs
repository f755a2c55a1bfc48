/*
 * Static file-system helpers: deletes that report failure instead of throwing, an
 * extension-filtered file listing, and creation of a randomly named directory under the system
 * temp path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Solnolia.Common;

public class IOUtilities
{
	/// <summary>
	/// Returns true after deleting and also when dir is null or already gone; only an exception,
	/// such as a non-empty folder with recursive false, yields false.
	/// </summary>
	public static bool TryDelete(DirectoryInfo dir, bool recursive)
	{
		bool result = false;
		try
		{
			if (dir != null && Directory.Exists(dir.FullName))
			{
				Directory.Delete(dir.FullName, recursive);
			}
			result = true;
		}
		catch
		{
		}
		return result;
	}

	public static bool TryDelete(FileInfo file)
	{
		bool result = false;
		try
		{
			if (file != null && File.Exists(file.FullName))
			{
				File.Delete(file.FullName);
			}
			result = true;
		}
		catch
		{
		}
		return result;
	}

	public static IEnumerable<FileInfo> GetFilesWithExtension(DirectoryInfo dir, string fileExtension, SearchOption searchOption)
	{
		IEnumerable<FileInfo> files = dir.GetFiles("*" + fileExtension, searchOption);
		// Keeps only files whose lowercased extension equals fileExtension exactly, so pass it
		// lowercase with its dot, for example ".xml".
		return files.Where((FileInfo f) => object.Equals(f.Extension.ToLowerInvariant(), fileExtension)).ToList();
	}

	public static DirectoryInfo CreateTempDir(string prefix = "")
	{
		string path = prefix + Path.GetRandomFileName();
		return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), path));
	}
}
