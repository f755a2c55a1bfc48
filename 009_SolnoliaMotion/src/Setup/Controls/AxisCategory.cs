/*
 * Lists four axis categories; the first, JM2xx, has the default value zero.
 */
namespace Solnolia.Motion.Setup.Controls
{
    public enum AxisCategory
    {
        JM2xx,
        MC_JM2xx,
        MC_JM1xxx,
        MC_JM3xxx,
    }
}
