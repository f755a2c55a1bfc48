/*
 * Settable reference time that the chart stamps and its series read.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

internal class TechnoChartValueLatestUpdateTime : ITechnoChartValueLatestUpdateTime
{
    public DateTime LatestUpdateTime { get; set; }
}
