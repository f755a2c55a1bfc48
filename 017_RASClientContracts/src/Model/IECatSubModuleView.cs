/*
 * ID and ModuleCode are read-only, and only Name and Notes can be set.
 */
namespace RASClient.Contracts.Model
{
    public interface IECatSubModuleView
    {
        string ID { get; }

        string Name { get; set; }

        int ModuleCode { get; }

        string Notes { get; set; }
    }
}
