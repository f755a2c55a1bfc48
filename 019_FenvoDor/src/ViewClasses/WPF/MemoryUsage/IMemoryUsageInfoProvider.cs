/*
 * Supplies STx memory usage data as the Jet32Adapter's StxMemoryUsageInfo type.
 */
using Solnolia.Common.Jet32;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public interface IMemoryUsageInfoProvider
    {
        Jet32Adapter.StxMemoryUsageInfo GetStxMemoryUsageInfo();
    }
}
