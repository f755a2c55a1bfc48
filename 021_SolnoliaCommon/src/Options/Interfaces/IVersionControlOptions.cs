/*
 * The chosen source control plugin name and the state refresh period in milliseconds.
 */
namespace Solnolia.Common.Options.Interfaces
{
    public interface IVersionControlOptions
    {
        string SourceControlPlugin { get; set; }
        int RefreshStatesCycleMs { get; set; }
    }
}
