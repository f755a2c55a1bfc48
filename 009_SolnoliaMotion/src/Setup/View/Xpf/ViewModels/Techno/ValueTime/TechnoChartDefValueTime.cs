/*
 * View model for a value-over-time chart with one series per axis definition, all sharing a single
 * reference-time object as their common "now". A 300 ms DispatcherTimer, run between Start and
 * Stop or Exit, stamps that time on each tick, has every visible series rebuild its points, and
 * then recomputes the Y range from those points with 10% padding. A visibility change on any
 * series raises OnVisibleAxisChanged and refreshes the range, and no more than four non-lead
 * series may be switched visible at once.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Threading;
using Solnolia.Motion.Setup.View.Xpf.Resources;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.ValueTime;

internal class TechnoChartDefValueTime : ITechnoChartDefValueTime
{
    /// <summary>
    /// Smallest Y span the chart allows; it is also the top of the Y range before any points exist.
    /// </summary>
    private const double MinRange = 1;

    private readonly IList<IAxisDef> _axes;
    private readonly IValueTimePointFactory _valueTimePointFactory;
    private readonly DispatcherTimer _valueTimeDiagramTimer;
    private readonly ValueTimeSeriesFactory _valueTimeSeriesFactory;
    private readonly ITechnoChartValueLatestUpdateTime LatestUpdateTime;

    public TechnoChartDefValueTime(
        ITechnoChartValueLatestUpdateTime latestUpdateTime,
        IList<IAxisDef> axes,
        string title, string yAxisTitle)
    {
        _axes = axes;
        Title = title;
        YAxisTitle = yAxisTitle;
        GroupHeaderLabel = "Time: {A:F2} s ago";

        _valueTimePointFactory = new ValueTimePointFactory();
        _valueTimeSeriesFactory = new ValueTimeSeriesFactory();

        LatestUpdateTime = latestUpdateTime;

        // The follower color index starts at 1 and advances only for non-lead series, so the lead
        // uses none of it: axes Lead, A and B give A color 1 and B color 2.
        var i = 1;
        foreach (var axisDef in axes)
        {
            var series = _valueTimeSeriesFactory.Create(LatestUpdateTime, axisDef, _valueTimePointFactory, CanBeVisibleCallback);
            if (axisDef.Name.Contains(MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Lead))
                series.Brush = TechnoChartSeriesColorizer.GetLeadColor();
            else
                series.Brush = TechnoChartSeriesColorizer.GetFollowerColor(i++);
            // The series is added before SetVisible, so the visibility callback's count already
            // includes it; once four non-lead series are visible, a later non-lead series that
            // starts hidden stays hidden.
            SeriesCollection.Add(series);
            series.SetVisible(true);
        }

        // Handlers are attached only after every series is set up, so the constructor's SetVisible
        // calls raise neither OnVisibleAxisChanged nor a range update.
        foreach (var series in SeriesCollection)
        {
            series.PropertyChanged += Series_PropertyChanged;
        }

        // The timer is created stopped and ticks on the dispatcher thread, so points and ranges
        // are rebuilt there.
        _valueTimeDiagramTimer = new DispatcherTimer
        {
            Interval = TimeSpan.FromMilliseconds(300)
        };
        _valueTimeDiagramTimer.Tick += (s, e) => OnDiagramUpdate();
    }

    private void OnDiagramUpdate()
    {
        // The time is stamped before updating because every series places its X values as seconds
        // before this time.
        LatestUpdateTime.LatestUpdateTime = DateTime.Now;

        UpdateAxes();
    }

    private void Series_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName.Equals("Visible"))
        {
            OnVisibleAxisChanged?.Invoke(this, EventArgs.Empty);
            UpdateChartRanges();
        }
    }

    private bool CanBeVisibleCallback(ITechnoChartSeries arg)
    {
        if (arg.Name.Contains(MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Lead)) return true;

        // A hidden non-lead series may be shown only while fewer than four non-lead series are
        // visible; a lead series is always allowed.
        return SeriesCollection.Count(series => !series.Name.Contains(MotionSetupXpfResources.MotionSetup_ManualOperation_Techno_Lead) && series.Visible) < 4;
    }

    public string XAxisTitle { get; } = "Time (s)";

    public string Title { get; }
    public string YAxisTitle { get; }

    public double XMinRange { get; } = -10;
    public double YMaxRange { get; private set; } = MinRange;
    public double XMaxRange { get; }
    public double YMinRange { get; private set; }
    public string GroupHeaderLabel { get; }

    public ObservableCollection<ITechnoChartSeries> SeriesCollection { get; } = new();

    public void Init()
    {
        UpdateAxes();
    }

    public void Start()
    {
        _valueTimeDiagramTimer.Start();

        // The time is stamped and the chart refreshed at once rather than after the first 300 ms
        // tick.
        LatestUpdateTime.LatestUpdateTime = DateTime.Now;
        Init();
    }

    public void Stop()
    {
        Exit();

        // After the timer stops, one last stamp and update show the data up to the moment of
        // stopping, and the chart then stays frozen.
        LatestUpdateTime.LatestUpdateTime = DateTime.Now;
        UpdateAxes();
    }

    public void Exit()
    {
        _valueTimeDiagramTimer.Stop();
    }

    public bool TechnoChartUpdating => _valueTimeDiagramTimer.IsEnabled;
    public bool IsPolar { get; }

    public event EventHandler? OnVisibleAxisChanged;

    private void UpdateAxes()
    {
        // Only visible series are rebuilt; hidden ones keep their last points, which
        // UpdateChartRanges ignores.
        var listChartSeries = SeriesCollection.Where(series => series.Visible).ToList();
        foreach (var series in listChartSeries)
        {
            if (series.Visible)
            {
                switch (series)
                {
                    case IValueTimeSeries valueSeries:
                        valueSeries.Update();
                        break;
                }
            }
            else
            {
                series.Points.Clear();
            }
        }

        UpdateChartRanges();
    }

    public void UpdateChartRanges()
    {
        List<ITechnoChartSeries> listVisibleSeriesWithPoints = SeriesCollection.Where(series => series.Visible && series.Points.Any()).ToList();

        var max = 1.0;
        var min = 0.0;
        if (listVisibleSeriesWithPoints.Count > 0)
        {
            max = listVisibleSeriesWithPoints.Max(series => series.Points.Max(point => point.Y));
            min = listVisibleSeriesWithPoints.Min(series => series.Points.Min(point => point.Y));
        }
        // The span is widened to at least MinRange and padded by 10% on each side: min 0 and max
        // 10 give 11 and -1, all values at 5 give max 6 with range 1 and so 6.1 and 4.9, and no
        // points gives 1.1 and -0.1.
        var range = max - min;
        if (range < MinRange)
        {
            // create a range if all values are the same
            range = MinRange;
            max = min + MinRange;
        }

        YMaxRange = max + range * 0.1;
        YMinRange = min - range * 0.1;

        OnPropertyChanged(nameof(YMaxRange));
        OnPropertyChanged(nameof(YMinRange));
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
