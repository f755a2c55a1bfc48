/*
 * Root of a read-only configuration: version info plus the axis, techno and geo configurations,
 * each exposed as an enumerable.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.Interfaces
{
    public interface IMcxConfig : IMcxObjectConfig
    {
        IMcxInfo McxInfo { get; }

        IEnumerable<IMcxAxisConfig> AxisList { get; }

        IEnumerable<IMcxTechnoConfig> TechnoList { get; }

        IEnumerable<IMcxGeoConfig> GeoList { get; }
    }
}
