/*
 * Read-only geo object: its GeoType, a kinematic type object and its members, each with a role,
 * plus inherited class and unit data.
 */
using System.Collections.Generic;

using Solnolia.Motion.Data.Kinematic;
using Solnolia.Motion.McxProxy;


namespace Solnolia.Motion.Interfaces
{
    public interface IMcxGeoConfig : IMcxMotionObjectConfig, IMcxUnitConfig
    {
        GeoType GeoType { get; }

        IKinematicType KinematicType { get; }

        IEnumerable<IMcxGeoMemberConfig> Members { get; }

    }
}
