/*
 * Passes calls to Path: GetTempFileName creates an empty, uniquely named temporary file and
 * returns its path, while ChangeExtension only rewrites the name string.
 */
using System.IO;
using Solnolia.Common.Wrapper.Interfaces;

namespace Solnolia.Common.Wrapper.Implementation
{
    public class SystemPathWrapper : ISystemPathWrapper
    {
        public string GetTempFileName()
        {
            return Path.GetTempFileName();
        }

        public string ChangeExtension(string fileName, string extension)
        {
            return Path.ChangeExtension(fileName, extension);
        }
    }
}
