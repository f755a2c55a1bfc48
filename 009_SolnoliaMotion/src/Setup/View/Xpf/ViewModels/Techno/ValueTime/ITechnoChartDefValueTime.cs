using System.ComponentModel;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime
{
    /// <summary>
    /// A Techno chart over time (value/time series), as the manual operation view model creates it.
    /// </summary>
    internal interface ITechnoChartDefValueTime : ITechnoChartDefinition, INotifyPropertyChanged
    {
    }
}
