/*
 * Keeps one axis's value history and turns it into chart points over the last 12 seconds. The axis
 * definition pushes each reading through ActualValueChanged, which appends a timestamped value.
 * Update, called by the chart on each timer tick, turns the values into points whose X is negative
 * seconds before the shared reference time, padded to span -12 to 0. Visibility is read from the
 * axis definition's visibility object, and showing a hidden series needs approval from a callback
 * supplied by the owning chart.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Mvvm;
using Solnolia.Motion.Setup.Model.DataItems;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

internal class ValueTimeSeries : IValueTimeSeries
{
    private readonly ITechnoChartValueLatestUpdateTime _valueLatestUpdateTime;
    private readonly IAxisDef _axisDef;
    private readonly IValueTimePointFactory _valueTimePointFactory;
    private readonly Func<ITechnoChartSeries, bool> _canBeVisibleCallback;
    private ISeriesVisibility _visibility;
    private ObservableCollection<Point> _points;
    private SolidColorBrush _brush;

    public ValueTimeSeries(
        ITechnoChartValueLatestUpdateTime valueLatestUpdateTime,
        IAxisDef axisDef, IValueTimePointFactory valueTimePointFactory, Func<ITechnoChartSeries, bool> canBeVisibleCallback)
    {
        Values = new List<IValueTimePoint>();
        Points = new ObservableCollection<Point>();

        Name = axisDef.Name;
        Unit = axisDef.Unit;
        Label = "{S} : {V:F2} " + Unit;
        _valueLatestUpdateTime = valueLatestUpdateTime;
        _axisDef = axisDef;
        _visibility = axisDef.Visibility;
        _valueTimePointFactory = valueTimePointFactory;
        _canBeVisibleCallback = canBeVisibleCallback;

        axisDef.ActualValueChanged += ActualValueChanged;
        ChangeVisibilityCommand = new DelegateCommand(ChangeVisibility, CanChangeVisibility);
    }

    private bool CanChangeVisibility()
    {
        // A visible series can always be hidden; showing a hidden one needs the owner's approval.
        return Visible || _canBeVisibleCallback(this);
    }

    private void ChangeVisibility()
    {
        if (!CanChangeVisibility()) return;
        SetVisible(!Visible);
    }

    private void ActualValueChanged(ValueChangedEventArgs e, double value)
    {
        var now = DateTime.Now;
        // Cleanup measures ages against the shared reference time rather than the current clock.
        CleanUpMemory();
        // insert an extra point before, to show a straight line (and not a desanding triangle)
        {
            var lastPoint = Values.LastOrDefault();
            // After a gap of more than 1 s, the previous level is repeated 250 ms before the new
            // reading. With a last value of 3 at t=0 and a new 7 at t=2 s, the points (1.75 s, 3)
            // and (2 s, 7) are added, so the rise spans only 250 ms. The inserted time is still
            // after the previous one, so Values stays in time order.
            if (lastPoint is not null && now - lastPoint.TimeStamp > TimeSpan.FromMilliseconds(1000))
            {
                var v = lastPoint.Value;
                Values.Add(_valueTimePointFactory.Create(now - TimeSpan.FromMilliseconds(250), v));
            }
        }
        Values.Add(_valueTimePointFactory.Create(now, value));
    }

    public string Name { get; }
    public bool Visible => _visibility.Visible;

    public void SetVisible(bool visible)
    {
        // The call is ignored when showing is not allowed, and PropertyChanged for Visible fires
        // even when the value is unchanged.
        if (!CanChangeVisibility()) return;
        _visibility.Visible = visible;

        OnPropertyChanged(nameof(Visible));
    }

    public string Unit { get; }
    public string Label { get; }
    public ICommand ChangeVisibilityCommand { get; set; }

    public ObservableCollection<Point> Points
    {
        get => _points;
        private set => SetField(ref _points, value);
    }

    public void ClearData()
    {
        // The latest value is kept so the next Update can still draw the current level as a flat
        // line.
        var lastValue = Values.LastOrDefault();
        Values.Clear();
        if (lastValue != null)
        {
            Values.Add(lastValue);
        }

        // needed to delete [Chart].[Scatter-Serie].[LineSerie].[Points] in Chart legend
        Points.Clear();
    }

    public SolidColorBrush Brush
    {
        get => _brush;
        set => SetField(ref _brush, value);
    }

    public IList<IValueTimePoint> Values { get; }


    public void Update()
    {
        // The time is read once so the filter and all X positions use the same reference.
        var latestUpdateTime = _valueLatestUpdateTime.LatestUpdateTime;

        CleanUpMemory();
        // calculate points from values
        double earliestTimeStamp = -12;
        List<Point> points = new List<Point>();

        List<IValueTimePoint> valueTimePoints = Values
            .Where(point =>
            {
                // X is negative seconds before the reference time, and only values strictly inside
                // -12 < X < 0 are kept.
                var timeStamp = -1 * (latestUpdateTime - point.TimeStamp).TotalSeconds;
                return timeStamp > earliestTimeStamp && timeStamp < 0;
            }).OrderBy(point => point.TimeStamp).ToList();

        // With no value in the window, the most recent value is used even if it lies outside the
        // window, or a zero at the reference time, so at least one point always exists.
        if (valueTimePoints != null && valueTimePoints.Count <= 0)
        {
            var lastValue = Values.LastOrDefault();
            if (lastValue != null) valueTimePoints.Add(lastValue);
            else valueTimePoints.Add(_valueTimePointFactory.Create(latestUpdateTime, 0));
        }


        // insert first point with the earliest timestamp
        var firstPoint = valueTimePoints.FirstOrDefault();
        if (firstPoint is not null)
        {
            // Values at X -5 = 2 and X -1 = 4 give (-12, 2), (-5, 2), (-1, 4), (0, 4): the first
            // level is stretched back to the left edge and the last one carried to 0.
            points.Add(new Point(earliestTimeStamp, firstPoint.Value));
        }

        // get "all" points
        points.AddRange(valueTimePoints.Select(point => new Point(0 - (latestUpdateTime - point.TimeStamp).TotalSeconds, point.Value)));

        // insert last point with zero
        var p = points.LastOrDefault();
        points.Add(p with { X = 0 });

        var observableCollection = new ObservableCollection<Point>();
        foreach (var point in points)
        {
            observableCollection.Add(point);
        }

        // A new collection is assigned rather than edited, so SetField always sees a different
        // reference and raises PropertyChanged for Points.
        Points = observableCollection;
    }

    private void CleanUpMemory()
    {
        // to optimize memory usage, delete all points outside of the chart (from history)
        // keep at least 10 items
        if (Values.Count <= 10)
        {
            return;
        }
        // Cleanup runs only with more than 10 values and at least one older than 25 s. It then
        // removes values older than 15 s, oldest first, and stops once 10 remain: 12 values with 5
        // older than 15 s lose only 2.
        IValueTimePoint[] i = Values.Where(value => (_valueLatestUpdateTime.LatestUpdateTime - value.TimeStamp).TotalSeconds > 25).ToArray();
        if (i.Count() > 0)
        {
            foreach (var pointOutOfRange in Values.Where(value => (_valueLatestUpdateTime.LatestUpdateTime - value.TimeStamp).TotalSeconds > 15).ToArray())
            {
                if (Values.Count <= 10)
                {
                    return;
                }
                Values.RemoveAt(Values.IndexOf(pointOutOfRange));
            }
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
