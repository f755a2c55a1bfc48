/*
 * Three techno chart kinds; PosTime is zero, the default value.
 */
namespace Solnolia.Motion.Setup.View.Xpf.ViewModels
{
    internal enum TechnoChartTypes
    {
        PosTime,
        SpeedTime,
        MasterFol
    }
}
