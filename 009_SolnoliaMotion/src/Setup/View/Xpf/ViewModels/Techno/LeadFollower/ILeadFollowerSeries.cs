/*
 * Chart series for lead-follower plots, adding a lead axis unit and an UpdateAxis call to the base
 * series.
 */
using Solnolia.Common;
using Solnolia.Common.Jet32;
using Solnolia.Common.Resources;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower
{
    internal interface ILeadFollowerSeries : ITechnoChartSeries
    {
        void UpdateAxis();
        string LeadUnit { get; }
    }
}
