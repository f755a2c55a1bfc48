/*
 * Records timestamped values of a lead axis and a follower axis as they change, and turns them
 * into a lead-versus-follower X/Y curve for a chart. Each value-change handler appends a point to
 * its own list and then trims both lists. UpdateAxis merges the two lists onto one shared time
 * line and holds each axis's last value between its samples. It then refills the observable Points
 * collection with (lead, follower) pairs. ClearData drops the history but keeps each axis's latest
 * point, and static helpers split a time-ordered X/Y series at time gaps and smooth each piece.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Solnolia.Motion.Setup.Model.DataItems;
using MathNet.Numerics.Interpolation;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower
{
    internal class LeadFollowerSeries: INotifyPropertyChanged, ILeadFollowerSeries, ITechnoChartSeries
    {
        private readonly IAxisDef _leadAxis;
        private readonly IAxisDef _followerAxis;
        /// <summary>
        /// Both lists grow in arrival order and are cut back only by CleanUpMemory or ClearData.
        /// MergeToXYWithTime relies on this ascending time order.
        /// </summary>
        private readonly IList<IAxisPointRaw> _leadPoints;
        private readonly IList<IAxisPointRaw> _followerPoints;
        private bool _visible;
        private AxisPointRawFactory _axisPointRawFactory;

        public LeadFollowerSeries(IAxisDef leadAxis, IAxisDef followerAxis)
        {
            _leadAxis = leadAxis;
            _followerAxis = followerAxis;

            _leadPoints = new List<IAxisPointRaw>();
            _followerPoints = new List<IAxisPointRaw>();

            this.Points = new ObservableCollection<Point>();
            this.Name = followerAxis.Name;
            this.Unit = followerAxis.Unit;
            this.LeadName = leadAxis.Name;
            this.LeadUnit = leadAxis.Unit;
            // The {A:F2} and {V:F2} parts stay in the string as literal placeholders, because this
            // class never fills them.
            this.Label = LeadName+" {A:F2} "+LeadUnit+" : "+this.Name+" {V:F2} "+this.Unit;
            // _visible already starts as false, so SetField sees no change here and raises no
            // PropertyChanged.
            Visible = false;

            _axisPointRawFactory = new AxisPointRawFactory();

            // From here on, every actual-value change of either axis adds one point, so both
            // histories start filling as soon as the series is built.
            leadAxis.ActualValueChanged += LeadActualValueChanged;
            followerAxis.ActualValueChanged += FollowerActualValueChanged;
        }

        private void LeadActualValueChanged(ValueChangedEventArgs e, double value)
        {
            var time = DateTime.Now;
            var axisPoint = _axisPointRawFactory.Create(time, value);

            _leadPoints.Add(axisPoint);

            CleanUpMemory();
        }

        private void FollowerActualValueChanged(ValueChangedEventArgs e, double value)
        {
            var time = DateTime.Now;
            var axisPoint = _axisPointRawFactory.Create(time, value);
            _followerPoints.Add(axisPoint);

            CleanUpMemory();
        }

        /// <summary>
        /// Trimming runs on every incoming value, so the history stays bounded even if UpdateAxis
        /// is never called.
        /// </summary>
        private void CleanUpMemory()
        {
            DateTime now = DateTime.Now;

            // Sortierte Liste von Zeitstempeln
            var zipped = MergeToXYWithTime(_leadPoints, _followerPoints)
                .OrderByDescending(tuple => tuple.Time)
                .ToArray();

            // The count is the number of distinct merged timestamps, not the number of raw points.
            // With 1250 timestamps, the 1001st-newest becomes the break point and the 249 older
            // timestamps are removed. Points that carry exactly the break-point time are kept,
            // because the filter is a strict <.
            if (zipped.Length < 1200)
                return;

            // Der Zeitpunkt, vor dem die Punkte entfernt werden
            var breakPoint = zipped.ElementAt(1000).Time;

            // Slice für Lead
            var leadSlice = _leadPoints
                .Where(leadPoint => leadPoint.Time < breakPoint)
                .ToArray();
            // The slice is copied with ToArray first, because removing items while the Where query
            // still enumerates _leadPoints would break that enumeration.
            foreach (var leadPoint in leadSlice)
            {
                _leadPoints.RemoveAt(_leadPoints.IndexOf(leadPoint));
            }

            // Slice für Follower
            var followerSlice = _followerPoints
                .Where(folPoint => folPoint.Time < breakPoint)
                .ToArray();
            foreach (var folPoint in followerSlice)
            {
                _followerPoints.RemoveAt(_followerPoints.IndexOf(folPoint));
            }
        }

        /// <summary>
        /// The method is a zero-order hold over the union of both timelines and expects each input
        /// list to be sorted by ascending Time. Example: A = (t1,10),(t3,30) and B = (t2,5) give
        /// (t1,10,5), (t2,10,5), (t3,30,5).
        /// </summary>
        private IList<(DateTime Time, double LeadValue, double FollowerValue)> MergeToXYWithTime(
            IList<IAxisPointRaw> systemA,
            IList<IAxisPointRaw> systemB)
        {
            // If only one list is empty, its value stays 0 in every tuple.
            if (systemA.Count == 0 && systemB.Count == 0)
                return Array.Empty<(DateTime, double, double)>();

            // 1. Alle Zeitstempel sammeln
            var allTimes = new SortedSet<DateTime>();
            // The SortedSet merges equal timestamps from both lists into one entry, so each time
            // appears once in the result.
            foreach (var p in systemA)
                allTimes.Add(p.Time);
            foreach (var p in systemB)
                allTimes.Add(p.Time);

            // Liste zum Ergebnis
            var result = new List<(DateTime, double, double)>(allTimes.Count);

            // 2. Pointer für A und B 
            int indexA = 0;
            int indexB = 0;

            double lastValueA = 0;
            double lastValueB = 0;

            // Seeding with the first sample, not 0, gives a side that has not yet been sampled its
            // earliest value. In the example, B is 5 at t1 even though its first sample comes at
            // t2.
            if (systemA.Any()) lastValueA = systemA[0].Value;
            if (systemB.Any()) lastValueB = systemB[0].Value;

            foreach (var t in allTimes)
            {
                // A advance
                while (indexA < systemA.Count && systemA[indexA].Time <= t)
                {
                    lastValueA = systemA[indexA].Value;
                    indexA++;
                }

                // B advance
                while (indexB < systemB.Count && systemB[indexB].Time <= t)
                {
                    lastValueB = systemB[indexB].Value;
                    indexB++;
                }

                // Hier haengen wir includieren die Zeit mit rein!
                result.Add((t, lastValueA, lastValueB));
            }

            return result;
        }
   

        /// <summary>
        /// Unlike MergeToXYWithTime, no seeding is done here. Timestamps before both axes have a
        /// value are skipped, so the example data above yields only (10,5) and (30,5).
        /// </summary>
        private IList<Point> MergeToXY(IList<IAxisPointRaw> systemA, IList<IAxisPointRaw> systemB)
        {
            // 1) Wir wollen alle Zeitstempel "stitchen":
            // Dazu nehmen wir ALLE distinct Zeiten aus beiden Achsen:
            var allTimes = systemA.Select(x => x.Time)
                .Union(systemB.Select(y => y.Time))
                .OrderBy(t => t)       // wichtig: zeitlich sortieren
                .ToList();

            var result = new List<Point>();
            double? lastValueA = null;
            double? lastValueB = null;

            int indexA = 0;
            int indexB = 0;

            // 2) Für jede relevante Zeit finden wir den jeweils letzten Wert (StepLine-Style)
            //    Falls achse A an Zeit t keinen direkten Wert hat, nimmt man den letzten bekannten...
            //    Das ist die simpelste "Zero-Order-Hold"-Logik.
            foreach (var t in allTimes)
            {
                // Aktualisiere lastValueA, solange indexA Zeit <= t
                while (indexA < systemA.Count && systemA[indexA].Time <= t)
                {
                    lastValueA = systemA[indexA].Value;
                    indexA++;
                }
                // Gleiches für B
                while (indexB < systemB.Count && systemB[indexB].Time <= t)
                {
                    lastValueB = systemB[indexB].Value;
                    indexB++;
                }

                // This check is what drops the leading timestamps at which only one axis has been
                // sampled so far.
                if (lastValueA != null && lastValueB != null)
                {
                    // Damit hier hätten wir jetzt also einen "X/Y"-Paar
                    result.Add(new Point(lastValueA.Value, lastValueB.Value));
                }
                // Falls lastValueA/lastValueB noch null sind, lassen wir den Punkt aus.
            }

            return result;
        }

     /// <summary>
     /// The points must be in time order. A new segment starts only when a gap strictly exceeds
     /// maxGap, so a gap exactly equal to maxGap stays in the current segment.
     /// </summary>
     public static IList<Point> SegmentAndSmooth(
        IList<(DateTime Time, double X, double Y)> points,
        TimeSpan maxGap, 
        int minSegmentLength = 5,
        int resolutionPerSegment = 50
        )
        {
            // Rückgabeliste der "kompletten" Liniensegmente (X/Y)
            var finalPoints = new List<Point>();

            // Falls keine Punkte: sofort returnen
            if (points.Count == 0)
                return finalPoints;
            
            // Aktuelle Segmentliste, in die wir gerade hinein sammeln
            var currentSegment = new List<(DateTime Time, double X, double Y)>();
            
            // Den ersten Punkt hernehmen
            currentSegment.Add(points[0]);

            // Schleife über alle folgenden Punkte, um Lücken zu prüfen
            for (int i = 1; i < points.Count; i++)
            {
                var (prevTime, _, _) = points[i - 1];
                var (curTime, curX, curY) = points[i];

                // Deltakalkulation
                var gap = curTime - prevTime;

                // Falls die Lücke > maxGap, dann:
                //  1) aktuelles Segment finalisieren
                //  2) neues Segment starten
                if (gap > maxGap)
                {
                    // => finalisiere das aktuelle Teilsegment
                    finalPoints.AddRange(SmoothSegment(currentSegment, resolutionPerSegment, minSegmentLength));

                    // Neues Segment anfangen
                    currentSegment.Clear();
                }

                // Den neuen Punkt anhängen
                currentSegment.Add(points[i]);
            }

            // Finalisiere das letzte Segment
            finalPoints.AddRange(SmoothSegment(currentSegment, resolutionPerSegment, minSegmentLength));

            return finalPoints;
        }
        
        
        /// <summary>
        /// Segments shorter than minSegmentLength come back as plain points. Longer ones come back
        /// as the moving-average points.
        /// </summary>
        private static IEnumerable<Point> SmoothSegment(
            List<(DateTime Time, double X, double Y)> segment,
            int resolution,
            int minSegmentLength
        )
        {
            // Falls das Segment zu klein ist, geben wir die Punkte unverändert zurück.
            if (segment.Count < minSegmentLength)
            {
                // Als Line (ohne Spline) zurückgeben
                return segment.Select(p => new Point(p.X, p.Y));
            }

            // Segment "glätten" via Moving Average
            var listPoints = segment.Select(p => new Point(p.X, p.Y)).ToList();
            // A window of 5 averages up to two neighbours on each side of every point.
            IList<Point> preSmoothedPoints = MovingAverage(listPoints, 5);

            // Interpoliere
            var splined = ParametricSpline.Interpolate(preSmoothedPoints, resolution);
            
            if (splined.Count > 0)
            {
                splined[0] = listPoints[0];
                splined[splined.Count - 1] = listPoints[listPoints.Count - 1];
            }

            return preSmoothedPoints;
        }
        
        //some MvAvg smoothning
        public static IList<Point> MovingAverage(IList<Point> points, int window = 3)
        {
            // A list shorter than the window is returned as an unchanged copy.
            if (points.Count < window) return points.ToList();

            var result = new List<Point>();
            for (int i = 0; i < points.Count; i++)
            {
                // The window is centred and clipped at the ends. With window 3, index 0 averages
                // points 0 and 1 only. An even window such as 4 still reaches two points each
                // side, so it spans 5 points.
                int start = Math.Max(0, i - window / 2);
                int end = Math.Min(points.Count - 1, i + window / 2);
                double avgX = 0, avgY = 0;
                int count = 0;

                for (int j = start; j <= end; j++)
                {
                    avgX += points[j].X;
                    avgY += points[j].Y;
                    count++;
                }

                result.Add(new Point(avgX / count, avgY / count));
            }

            return result;
        }
        
        public string Name { get; }

        /// <summary>
        /// PropertyChanged is raised only when the value actually changes.
        /// </summary>
        public bool Visible
        {
            get => _visible;
            set => SetField(ref _visible, value);
        }

        public void SetVisible(bool visible)
        {
            Visible = visible;
        }

        /// <summary>
        /// Gibt des Follower Unit an.
        /// </summary>
        public string Unit { get; }

        public string Label { get; }
        public string LeadName { get; }
        public string LeadUnit { get; }

        /// <summary>
        /// Gibt die Punkte zurueck.
        /// </summary>
        public ObservableCollection<Point> Points { get; }

        /// <summary>
        /// Keeping the newest point of each axis gives the next merge a held value for the axis
        /// that has not updated yet. Without it, that side would be seeded from whichever axis
        /// sample arrives next, or stay 0.
        /// </summary>
        public void ClearData()
        {
            // Den letzten Point behalten wir, falls Cursor gleich nachfolgt
            var lastFollowerPoint = _followerPoints.LastOrDefault();
            _followerPoints.Clear();
            if (lastFollowerPoint != null)
            {
                _followerPoints.Add(lastFollowerPoint);
            }

            var lastLeadPoint = _leadPoints.LastOrDefault();
            _leadPoints.Clear();
            if (lastLeadPoint != null)
            {
                _leadPoints.Add(lastLeadPoint);
            }

            // Points is cleared right away, so the chart empties before the next UpdateAxis call.
            Points.Clear();
        }

        /// <summary>
        /// Trims, merges and converts to (lead, follower) pairs, then replaces the chart points.
        /// Both branches produce the same pairs from the merged tuples.
        /// </summary>
        public void UpdateAxis()
        {
            CleanUpMemory();

            var points = MergeToXYWithTime(_leadPoints, _followerPoints);

            IList<Point> visources;
            
            if (_leadPoints.Count < 10 || _followerPoints.Count < 10)
            {
                visources = points
                    .Select(tuple => new Point(tuple.LeadValue, tuple.FollowerValue))
                    .ToList();
            }
            else
            {
                visources = points
                    .Select(p => (p.Time, p.LeadValue, p.FollowerValue))
                    .ToList()
                    .Select(tuple => new Point(tuple.LeadValue, tuple.FollowerValue))
                    .ToList();
            }
            
            // The collection object is reused and refilled in place rather than replaced, so
            // anything bound to Points keeps its reference and receives collection-change
            // notifications.
            Points.Clear();
            foreach (var p in visources)
            {
                Points.Add(p);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns false and raises no notification when the new value equals the old one under the
        /// default equality comparer.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        
    }
}
