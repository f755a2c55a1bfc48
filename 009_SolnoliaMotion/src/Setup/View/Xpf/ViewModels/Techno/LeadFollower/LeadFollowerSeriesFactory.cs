/*
 * Builds a LeadFollowerSeries for a given lead axis and follower axis, returned as an
 * ITechnoChartSeries.
 */
namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower
{
    internal class LeadFollowerSeriesFactory
    {
        public ITechnoChartSeries Create(
            IAxisDef leadAxis,
            IAxisDef followerAxis)
        {
            return new LeadFollowerSeries(leadAxis, followerAxis);
        }
    }
}
