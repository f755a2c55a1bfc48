/*
 * Contracts for chart axis definitions. Each has a name, a unit, a settable visibility and a
 * settable handler that receives the event arguments together with the value as a double. Lead
 * axes add a polar flag.
 */
using System.Windows;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno
{
    internal interface IAxisDef
    {
        string Name { get; }
        AxisDefValueChangedEventHandler ActualValueChanged { get; set; }
        string Unit { get; }
        ISeriesVisibility Visibility { get; }
    }

    internal interface ISeriesVisibility
    {
        bool Visible { get; set; }
    }

    internal interface ILeadAxisDef : IAxisDef
    {
        bool IsPolar { get; }
    }

    public delegate void AxisDefValueChangedEventHandler(ValueChangedEventArgs e, double value);
}
