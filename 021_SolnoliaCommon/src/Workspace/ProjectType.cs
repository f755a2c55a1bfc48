/*
 * Lists the project kinds, numbered from 1, so the default value 0 matches no named member.
 */
namespace Solnolia.Common.Workspace
{
    public enum ProjectType
    {
        JetSym = 1,
        ST,
        StxLib,
        STX,
        Transmission,
        // Names the Hardware Manager (019) uses
        Program,
        Motion,
        SmartX,
        PacSoftLogicRuntime,
        JetControllerWithFixedAxes
    }
}
