using System.Collections.Generic;

namespace Solnolia.Common.CodeGen
{
    /// <summary>
    /// Represents a list of fileinfo
    /// </summary>
    public class GeneratedFileInfos
    {
        /// <summary>
        /// Keeps files in insertion order; duplicates and nulls are accepted as given.
        /// </summary>
        private readonly List<FileInfos> _generatedFileInfos;

        /// <summary>
        /// Ctor
        /// </summary>
        public GeneratedFileInfos()
        {
            _generatedFileInfos = new List<FileInfos>();
        }

        /// <summary>
        /// Add a <see cref="FileInfos"/>
        /// </summary>
        /// <param name="fileInfos"></param>
        public void AddFileInfos(FileInfos fileInfos)
        {
            _generatedFileInfos.Add(fileInfos);
        }

        /// <summary>
        /// Get count if <see cref="FileInfos"/>
        /// </summary>
        /// <returns></returns>
        public int GetFileInfoCount()
        {
            return _generatedFileInfos.Count;
        }

        /// <summary>
        /// Get file info at specific index.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public FileInfos GetFileInfoAt(int nIndex)
        {
            // Throws ArgumentOutOfRangeException outside 0 to GetFileInfoCount() - 1.
            return _generatedFileInfos[nIndex];
        }
    }
}
