/*
 * Builds axis definitions. When no visibility object is passed, each definition gets its own new
 * SeriesVisibility, hidden by default.
 */
namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;

class AxisDefFactory
{
    public IAxisDef Create(string name, string unit, ISeriesVisibility? visibility = null)
    {
        return new AxisDef(name, unit, visibility ?? new SeriesVisibility());
    }

    public ILeadAxisDef CreateLead(string name, string unit, bool isPolar, ISeriesVisibility? visibility = null)
    {
        return new LeadAxisDef(name, unit, isPolar, visibility ?? new SeriesVisibility());
    }
}
