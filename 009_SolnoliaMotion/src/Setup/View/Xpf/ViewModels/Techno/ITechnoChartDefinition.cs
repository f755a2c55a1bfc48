/*
 * Describes a techno chart: titles, X and Y ranges, a group label and an observable series
 * collection for binding. Init, Start, Stop and Exit control its updating, UpdateChartRanges acts
 * on the ranges, and an event fires when the visible axes change.
 */
using System.Collections.ObjectModel;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno
{
    public interface ITechnoChartDefinition
    {
        string Title { get; }
        string XAxisTitle { get; }
        string YAxisTitle { get; }

        double XMinRange { get; }
        double XMaxRange { get; }
        double YMinRange { get; }
        double YMaxRange { get; }

        string GroupHeaderLabel { get; }
        ObservableCollection<ITechnoChartSeries> SeriesCollection { get; }

        void Init();

        void Start();
        void Stop();
        void Exit();

        bool TechnoChartUpdating { get; }

        bool IsPolar { get; }

        void UpdateChartRanges();

        event System.EventHandler OnVisibleAxisChanged;
    }
}
