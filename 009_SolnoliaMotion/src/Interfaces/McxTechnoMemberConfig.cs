/*
 * Enumerations for where a follower takes its coupling from and how it is coupled, and the
 * read-only follower config carrying both with its index.
 */
namespace Solnolia.Motion.Interfaces
{
    public enum TechnoCouplingSource
    {
        SetPosition = 1,
        ActualPosition = 2,
    };

    public enum TechnoCouplingType
    {
        None = 0,

        ElGear = 1,
        Table = 2,
        Cam = 3,
        ElGearNew = 4,
    }

    public interface IMcxTechnoMemberConfig : IMcxGroupMemberConfig
    {
        int MemberIndex { get; }

        TechnoCouplingType CouplingType { get; }

        TechnoCouplingSource CouplingSource { get; }

        int TechnoObjectID { get; }
    }
}
