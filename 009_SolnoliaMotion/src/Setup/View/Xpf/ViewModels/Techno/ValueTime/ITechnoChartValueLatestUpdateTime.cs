/*
 * Exposes a settable time of the latest update for a chart value.
 */
using System;
using Solnolia.Common;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime
{
    internal interface ITechnoChartValueLatestUpdateTime
    {
        DateTime LatestUpdateTime { get; set; }
    }
}
