/*
 * Abstracts creating a temporary file name and changing a file name's extension.
 */
namespace Solnolia.Common.Wrapper.Interfaces
{
    public interface ISystemPathWrapper
    {
        string GetTempFileName();

        string ChangeExtension(string fileName, string extension);
    }
}
