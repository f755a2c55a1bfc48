/*
 * Creates ECatSubModuleView objects, passing the four values straight to its constructor with no
 * checks or conversion.
 */
using RASClient.Contracts.Model;
using RASClient.Contracts.Model.Factories;

namespace RASClient.Impl.Model.Factories
{
    public class ECatSubModuleViewFactory : IECatSubModuleViewFactory
    {
        public IECatSubModuleView Create(string id, string name, int moduleCode, string notes)
        {
            return new ECatSubModuleView(id, name, moduleCode, notes);
        }
    }
}
