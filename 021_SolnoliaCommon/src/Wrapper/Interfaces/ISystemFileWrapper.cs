/*
 * Abstracts writing a whole text file to a path.
 */
namespace Solnolia.Common.Wrapper.Interfaces
{
    public interface ISystemFileWrapper
    {
        void WriteAllText(string path, string content);
    }
}
