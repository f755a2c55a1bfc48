/*
 * Builds a ValueTimeSeries from the shared reference time, the axis definition, the point factory
 * and the visibility callback, and returns it as IValueTimeSeries.
 */
using System;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

internal class ValueTimeSeriesFactory
{

    public IValueTimeSeries Create(
        ITechnoChartValueLatestUpdateTime valueLatestUpdateTime,
        IAxisDef axisDef,
        IValueTimePointFactory valueTimePointFactory,
        Func<ITechnoChartSeries, bool> canBeVisibleCallback)
    {
        return new ValueTimeSeries(valueLatestUpdateTime, axisDef, valueTimePointFactory, canBeVisibleCallback);
    }
}
