/*
 * Returns a new ECatSubModulViewComparer on each call, which treats sub-module views as equal when
 * ModuleCode and Notes match.
 */
namespace FenvoDor.EtherCat.Diagnosis.Services.Factories
{
    using RASClient.Contracts.Model;
    using RASClient.Contracts.Model.Factories;

    public class ECatSubModuleViewComparerFactory : IECatSubModuleViewComparerFactory
    {
        public IECatSubModulViewComparer Create()
        {
            return new ECatSubModulViewComparer();
        }
    }
}
