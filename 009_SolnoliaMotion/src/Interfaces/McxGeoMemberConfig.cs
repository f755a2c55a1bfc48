/*
 * Enumerations for geo kinematics and the roles axes take in them, plus the read-only member
 * config that pairs a role with a geo object ID; each kinematic family's roles start at a multiple
 * of ten: Cartesian 30, SCARA 40, Delta2D 50, Delta3D 60, six-axis serial 70.
 */
namespace Solnolia.Motion.Interfaces
{
    /// <summary>
    /// Numbers 3 to 5 have no name, so casting them gives an unnamed GeoType; default(GeoType) is
    /// Unknown.
    /// </summary>
    public enum GeoType
    {
        Unknown = 0,
        Cartesian = 1,
        Scara = 2,
        Delta2D = 6,
        Delta3D = 7,
        Serial6Ax = 8
    }

    public enum GeoMemberRole
    {
        None = 0x0,

        CartX = 0x1E,
        CartY = 0x1F,
        CartZ = 0x20,
        CartWristD = 0x21,
        CartWristE = 0x22,
        CartWristF = 0x23,

        ScaraShoulder = 0x28,
        ScaraElbow = 0x29,
        ScaraVertical = 0x2A,
        ScaraWristD = 0x2B,
        ScaraWristE = 0x2C,

        Delta2DArmLeft = 0x32,
        Delta2DArmRight = 0x33,

        Delta3DArmA = 0x3C,
        Delta3DArmB = 0x3D,
        Delta3DArmC = 0x3E,
        Delta3DWristD = 0x3F,
        Delta3DWristE = 0x40,
        Delta3DWristF = 0x41,

        Serial6AxA = 0x46,
        Serial6AxB = 0x47,
        Serial6AxC = 0x48,
        Serial6AxD = 0x49,
        Serial6AxE = 0x4A,
        Serial6AxF = 0x4B,

        // Names the setup views (Setup/View/Xpf) use for the same roles.
        Cart1 = CartX,
        Cart2 = CartY,
        Cart3 = CartZ,
        DeltaB1 = Delta2DArmLeft,
        DeltaB2 = Delta2DArmRight,
        LowerArmJoint = ScaraShoulder,
        UpperArmJoint = ScaraElbow,
        RotZAxis = ScaraWristD,
        // SCARA roles the views name that have no value of their own above (next free numbers of the SCARA block).
        ScaraWristF = 0x2D,
        ScaraFlange = 0x2E,
        ScaraTool = 0x2F,
        XGeoI = 0x30,
        YGeoI = 0x31,
    }

    public interface IMcxGeoMemberConfig : IMcxGroupMemberConfig
    {
        int GeoObjectID { get; }

        GeoMemberRole MemberRole { get; }
    }
}
