using System.IO;

namespace Solnolia.Common
{
    /// <summary>The IOUtilities helpers as extension methods.</summary>
    public static class IOExtensions
    {
        public static bool TryDelete(this FileInfo file)
        {
            return IOUtilities.TryDelete(file);
        }
    }
}
