/*
 * Factory that hands out the file, path and process wrappers, one method for each.
 */
namespace Solnolia.Common.Wrapper.Interfaces
{
    public interface ISystemWrapperFactory
    {
        ISystemFileWrapper CreateFileWrapper();

        ISystemPathWrapper CreatePathWrapper();

        ISystemProcessWrapper CreateProcessWrapper();
    }
}
