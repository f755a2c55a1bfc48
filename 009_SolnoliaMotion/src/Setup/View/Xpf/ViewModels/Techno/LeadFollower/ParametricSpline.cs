using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using MathNet.Numerics.Interpolation;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower
{
    public static class ParametricSpline
    {
        /// <summary>
        /// Fits one Akima spline per coordinate (a natural cubic spline for fewer than 5 distinct
        /// points) against cumulative chord length, so the curve may
        /// fold back in X. With fewer than 2 points the input is copied unchanged, and null gives
        /// an empty list.
        /// </summary>
        public static IList<Point> Interpolate(IList<Point> points, int resolution = 200)
        {
            if (points == null || points.Count < 2)
                return points?.ToList() ?? new List<Point>();

            var source = points;
            points = source.Where((p, i) => i == 0 || p != source[i - 1]).ToList();
            if (points.Count < 2)
                return points;

            // t-Werte berechnen: Cumulative Distance
            double[] t = new double[points.Count];
            t[0] = 0;
            for (int i = 1; i < points.Count; i++)
            {
                var dx = points[i].X - points[i - 1].X;
                var dy = points[i].Y - points[i - 1].Y;
                // Repeated points give equal t values; the sorted Akima interpolation in MathNet
                // needs t to be strictly increasing.
                t[i] = t[i - 1] + Math.Sqrt(dx * dx + dy * dy);
            }

            // Arrays für Akima (Spline) vorbereiten
            double[] xVals = points.Select(p => p.X).ToArray();
            double[] yVals = points.Select(p => p.Y).ToArray();

            // Akima-Spline 
            var splineX = points.Count < 5 ? CubicSpline.InterpolateNaturalSorted(t, xVals) : CubicSpline.InterpolateAkimaSorted(t, xVals);
            var splineY = points.Count < 5 ? CubicSpline.InterpolateNaturalSorted(t, yVals) : CubicSpline.InterpolateAkimaSorted(t, yVals);

            // Parameterbereich
            var result = new List<Point>();
            double tStart = t.First();
            double tEnd = t.Last();

            // Auffächern in 'resolution' - Schritte
            for (int i = 0; i < resolution; i++)
            {
                // Samples resolution points that include both ends; a resolution of 1 divides 0 by
                // 0 and gives NaN.
                double tVal = tStart + (tEnd - tStart) * i / (resolution - 1);
                double xVal = splineX.Interpolate(tVal);
                double yVal = splineY.Interpolate(tVal);
                result.Add(new Point(xVal, yVal));
            }

            return result;
        }
    }
}
