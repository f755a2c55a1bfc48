/*
 * Describes a chart axis by name, unit and shared visibility flag. ActualValueChanged is a
 * settable handler property, not an event, and LeadAxisDef adds only an IsPolar flag.
 */
namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno;

class AxisDef : IAxisDef
{
    public AxisDef(
        string name, 
        string unit, 
        ISeriesVisibility visibility)
    {
        Name = name;
        Unit = unit;
        Visibility = visibility;
    }

    public string Name { get; }

    public AxisDefValueChangedEventHandler? ActualValueChanged { get; set; }

    public string Unit { get; }

    public ISeriesVisibility Visibility { get; }
}

class LeadAxisDef(
    string name,
    string unit,
    bool isPolar,
    ISeriesVisibility visibility) : AxisDef(name, unit, visibility), ILeadAxisDef
{
    public bool IsPolar { get; } = isPolar;
}
