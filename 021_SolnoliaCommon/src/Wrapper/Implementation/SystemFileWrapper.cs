/*
 * Passes text writes to File.WriteAllText, which creates the file or overwrites an existing one.
 */
using System.IO;
using Solnolia.Common.Wrapper.Interfaces;

namespace Solnolia.Common.Wrapper.Implementation
{
    public class SystemFileWrapper : ISystemFileWrapper
    {
        public void WriteAllText(string path, string content)
        {
            File.WriteAllText(path, content);
        }
    }
}
