/*
 * Produces a comparer for sub-module views on each Create call.
 */
namespace RASClient.Contracts.Model.Factories
{
    public interface IECatSubModuleViewComparerFactory
    {
        IECatSubModulViewComparer Create();
    }
}
