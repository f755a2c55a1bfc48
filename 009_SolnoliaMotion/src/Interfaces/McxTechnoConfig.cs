/*
 * Master-follower coupling config: a techno type, the master's object ID and the follower member
 * configs.
 */
using System.Collections.Generic;

namespace Solnolia.Motion.Interfaces
{
    public enum TechnoType
    {
        MasterFollower = 1,
    }

    public interface IMcxTechnoConfig : IMcxMotionObjectConfig
    {
        TechnoType TechnoType { get; }

        int MasterObjectID { get; }

        IEnumerable<IMcxTechnoMemberConfig> Followers { get; }
    }
}
