/*
 * Contract for interop items that expose only a read-only Name string.
 */
namespace FenvoDor.Interop
{
    public interface IComNamedItem
    {
        string Name { get; }
    }
}
