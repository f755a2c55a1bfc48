/*
 * Builds one sub-module view from an id, name, module code and notes.
 */
namespace RASClient.Contracts.Model.Factories
{
    public interface IECatSubModuleViewFactory
    {
        IECatSubModuleView Create(string id, string name, int moduleCode, string notes);
    }
}
