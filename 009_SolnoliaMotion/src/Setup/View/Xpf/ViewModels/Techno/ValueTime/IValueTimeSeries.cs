/*
 * Time-based chart series that holds its points as a list, with a settable brush and visibility
 * command for the view, and an Update call.
 */
using System.Collections.Generic;
using System.Windows;
using Solnolia.Motion.Setup.Model.DataItems;
using System.Windows.Input;
using System.Windows.Media;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime
{
    internal interface IValueTimeSeries : ITechnoChartSeries
    {

        IList<IValueTimePoint> Values { get; }
        ICommand ChangeVisibilityCommand { get; set; }
        SolidColorBrush Brush { get; set; }
        void Update();
    }
}
