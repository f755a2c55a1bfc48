/*
 * Drives a lead-follower chart. The constructor builds one series per follower axis against the
 * lead axis, makes the first visible and listens for changes to each series. A 500 ms
 * DispatcherTimer, started by Start and stopped by Stop or Exit, calls UpdateAxes. UpdateAxes
 * refreshes the visible lead-follower series and recomputes the X/Y view ranges from their points.
 * Switching a series' Visible flag raises OnVisibleAxisChanged and updates at once rather than
 * waiting for the next tick. The range properties and IsPolar notify bindings through SetField.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower
{
    internal class TechnoChartDefLeadFollower : ITechnoChartDefinition, INotifyPropertyChanged
    {
        #region Private Members
        private readonly ILeadAxisDef _leadAxis;
        private readonly IList<IAxisDef> _followerAxes;
        /// <summary>
        /// A DispatcherTimer raises Tick on the dispatcher of the thread that created it, so
        /// UpdateAxes and the range setters run there.
        /// </summary>
        private readonly DispatcherTimer _masterFollowerDiagramTimer;
        private readonly LeadFollowerSeriesFactory _leadFollowerSeriesFactory;
        private bool _isPolar;
        #endregion
        #region Public Members
        public event EventHandler OnVisibleAxisChanged;
        public string Title { get; } = "Lead-Follower Diagram";
        public string XAxisTitle { get; } = "LeadPosition (mm/°)";
        public string YAxisTitle { get; } = "FollowerPosition (mm/°)";
        public ObservableCollection<ITechnoChartSeries> SeriesCollection { get; } = new ObservableCollection<ITechnoChartSeries>();
        #endregion
        #region Constructor
        /// <summary>
        /// leadAxis must be non-null because IsPolar is read at once, and followerAxes must be
        /// non-null because it is enumerated. An empty follower list leaves SeriesCollection empty
        /// and the ranges at ±1.
        /// </summary>
        public TechnoChartDefLeadFollower(ILeadAxisDef leadAxis, IList<IAxisDef> followerAxes)
        {
            _leadAxis = leadAxis;
            IsPolar = _leadAxis.IsPolar;
            _followerAxes = followerAxes;
            GroupHeaderLabel = null;
            _leadFollowerSeriesFactory = new LeadFollowerSeriesFactory();
            foreach (var axis in _followerAxes)
            {
                var series = _leadFollowerSeriesFactory.Create(leadAxis, axis);
                SeriesCollection.Add(series);
            }

            // Only the first series is switched visible here. The others keep whatever visibility
            // the factory gave them.
            if (SeriesCollection.Any())
            {
                var firstOrDefault = SeriesCollection.FirstOrDefault();
                firstOrDefault?.SetVisible(true);
            }

            // Handlers are attached after the first series is made visible, so any notification
            // from that SetVisible call does not reach Series_PropertyChanged.
            foreach (var series in SeriesCollection)
            {
                series.PropertyChanged += Series_PropertyChanged;
            }

            // The timer is only configured here and starts running in Start.
            _masterFollowerDiagramTimer = new DispatcherTimer();
            _masterFollowerDiagramTimer.Interval = TimeSpan.FromMilliseconds(500);
            _masterFollowerDiagramTimer.Tick += (s, e) => UpdateAxes();
        }
        private void Series_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Visible changes matter. Listeners are told first, and then the axes and ranges
            // are recomputed straight away.
            if (e.PropertyName.Equals("Visible"))
            {
                OnVisibleAxisChanged?.Invoke(this, EventArgs.Empty);
                UpdateAxes();
            }
        }
        #endregion

        #region Properties for others classes
        public bool IsPolar
        {
            get => _isPolar;
            // This is set only in the constructor, from the lead axis.
            private set => SetField(ref _isPolar, value);
        }
        #endregion
        /// <summary>
        /// Only visible series that implement ILeadFollowerSeries are refreshed. Hidden series are
        /// skipped here and are also excluded from the ranges.
        /// </summary>
        private void UpdateAxes()
        {
            var seriesList = SeriesCollection.Where(series => series.Visible).ToList();
            foreach (var series in seriesList)
            {
                if (series is ILeadFollowerSeries leadFollowerSeries)
                {
                    leadFollowerSeries.UpdateAxis();
                }
            }
            
            UpdateChartRanges();
        }
        #region Properties Binding
        /// <summary>
        /// These starting values match the ±1 fallback in UpdateChartRanges, so the view does not
        /// change before the first update with points.
        /// </summary>
        private double _xMinRange = -1;
        /// <summary>
        /// XMin View
        /// </summary>
        public double XMinRange
        {
            get => _xMinRange;
            private set => SetField(ref _xMinRange, value);
        }
        private double _xMaxRange = 1;
        /// <summary>
        /// XMax View
        /// </summary>
        public double XMaxRange
        {
            get => _xMaxRange;
            private set => SetField(ref _xMaxRange, value);
        }
        private double _yMinRange = -1;
        /// <summary>
        /// YMin View
        /// </summary>
        public double YMinRange
        {
            get => _yMinRange;
            private set => SetField(ref _yMinRange, value);
        }
        private double _yMaxRange = 1;
        /// <summary>
        /// YMax View
        /// </summary>
        public double YMaxRange
        {
            get => _yMaxRange;
            private set => SetField(ref _yMaxRange, value);
        }
        public string GroupHeaderLabel { get; }
        #endregion
        #region Methods
        /// <summary>
        /// Runs one update without the timer.
        /// </summary>
        public void Init() => UpdateAxes();

        /// <summary>
        /// The timer is started first, and Init then draws immediately, so the chart does not stay
        /// empty until the first 500 ms tick.
        /// </summary>
        public void Start()
        {
            _masterFollowerDiagramTimer.Start();
            Init();
        }

        /// <summary>
        /// Stop and Exit only halt the timer. The series and their event subscriptions stay in
        /// place, so Start can resume.
        /// </summary>
        public void Stop()
        {
            Exit();
        }

        public void Exit()
        {
            _masterFollowerDiagramTimer.Stop();
        }
        #endregion
        /// <summary>
        /// True between Start and Stop/Exit.
        /// </summary>
        public bool TechnoChartUpdating => _masterFollowerDiagramTimer.IsEnabled;

        /// <summary>
        /// The ranges are the overall min and max over all visible series that have points. For
        /// example, series A with X 0..10 and Y -2..3 plus series B with X 5..20 and Y 1..8 give X
        /// 0..20 and Y -2..8. Series without points are filtered out so Min/Max never see an empty
        /// sequence. If no series qualifies, the ranges reset to ±1.
        /// </summary>
        public void UpdateChartRanges()
        {
            var seriesList = SeriesCollection.Where(series => series.Visible && series.Points.Any()).ToList();
            double xMin;
            double xMax;
            double yMin;
            double yMax;
            if (seriesList.Any())
            {
                xMin = seriesList.Min(series => series.Points.Min(point => point.X));
                xMax = seriesList.Max(series => series.Points.Max(point => point.X));
                yMin = seriesList.Min(series => series.Points.Min(point => point.Y));
                yMax = seriesList.Max(series => series.Points.Max(point => point.Y));
                
            }
            else
            {
                xMin = -1;
                xMax = 1;
                yMin = -1;
                yMax = 1;
            }

            XMinRange = xMin;
            XMaxRange = xMax;
            YMinRange = yMin;
            YMaxRange = yMax;
        }
        #region Implementation of System.ComponentModel.INotifyPropertyChanged Interface
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// When the value is equal under the default comparer, nothing is assigned or raised and
        /// false is returned, so a repeated update with unchanged ranges fires no PropertyChanged.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion
    }
}
