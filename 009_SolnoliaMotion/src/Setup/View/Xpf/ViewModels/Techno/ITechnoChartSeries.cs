/*
 * One chart series with an observable point list for binding. Calling SetVisible with no argument
 * passes false, and ClearData acts on its data.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno
{
    public interface ITechnoChartSeries : INotifyPropertyChanged
    {
        string Name { get; }
        bool Visible { get; }
        void SetVisible(bool visible = false);
        string Unit { get; }
        string Label { get; }
        ObservableCollection<Point> Points { get; }
        void ClearData();
    }
}
