/*
 * Container for a root update group plus per-axis info and chart groups keyed by string. RootGroup
 * stays null until assigned.
 */
using System.Collections.Generic;
using Solnolia.Common.Jet32;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;

internal class TechnoUpdateGroups
{
    public IJetUpdateGroup RootGroup { get; set; }
    public IDictionary<string, IJetUpdateGroup> AxisInfos { get; set; } = new Dictionary<string, IJetUpdateGroup>();
    public IDictionary<string, IJetUpdateGroup> AxisCharts { get; set; } = new Dictionary<string, IJetUpdateGroup>();
}
