/*
 * Creates the concrete file, path and process wrappers behind their interfaces, with a new
 * instance per call. Code written against ISystemWrapperFactory can be handed another factory
 * instead.
 */
using Solnolia.Common.Wrapper.Interfaces;

namespace Solnolia.Common.Wrapper.Implementation.Factories
{
    public class SystemWrapperFactory : ISystemWrapperFactory
    {
        public ISystemFileWrapper CreateFileWrapper()
        {
            return new SystemFileWrapper();
        }

        public ISystemPathWrapper CreatePathWrapper()
        {
            return new SystemPathWrapper();
        }

        public ISystemProcessWrapper CreateProcessWrapper()
        {
            return new SystemProcessWrapper();
        }
    }
}
