namespace Solnolia.Common
{
    /// <summary>
    /// Interface to be applied by an object that wants to provide drag and drop 
    /// data in the form of a file (whose buffer will then be provided.)
    /// </summary>
    /// <remarks>
    /// The assumption here is that the buffer is no larger than memory would allow.
    /// For more memory-efficient methods, use streams (or similar approaches.)
    /// </remarks>
    public interface IRenderDropData
    {
        /// <summary>
        /// Gets the buffer for a file.
        /// </summary>
        /// <param name="fileName">Name of the file, who's buffer is to be obtained.</param>
        /// <param name="buffer">Buffer of the file, or <see langword="null"/>, if <see langword="false"/> is returned.</param>
        /// <param name="fileSize">Size of the file (given even if buffer is <see langword="null"/></param>
        /// <returns>
        /// <see langword="true"/> if file buffer is returned, otherwise <see langword="false"/>.
        /// </returns>
        bool GetFileBuffer(string fileName, out byte[] buffer, out int fileSize);

        /// <summary>
        /// Returns the file size as uint, whereas GetFileBuffer reports it as int.
        /// </summary>
        uint GetFileSize(string strFileName);
    }
}
