/*
 * Names the five kinds of controller objects as zero-based codes, from Setup = 0 to Server = 4.
 */
namespace Solnolia.Motion.McxProxy
{
    public enum MCObjectClass
    {
        Setup = 0,
        Axis = 1,
        Techno = 2,
        Geo = 3,
        Server = 4
    };

}
