/*
 * Source-control settings: the provider name, empty by default, and the refresh period in
 * milliseconds, stored as TimeRefreshSCC2 with a default of 30000 (30 s). Both values pass through
 * unchecked.
 */
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class VersionControlOptions : IVersionControlOptions
    {
        public string SourceControlPlugin
        {
            get => RegistryHelper.GetTypedValue<string>("SourceControl",
                "Provider", "");
            set => RegistryHelper.SetValue("SourceControl", "Provider", value);
        }

        public int RefreshStatesCycleMs
        {
            get => RegistryHelper.GetTypedValue<int>("SourceControl",
                "TimeRefreshSCC2", 30000);
            set => RegistryHelper.SetValue("SourceControl",
                "TimeRefreshSCC2", value);
        }
    }

}
