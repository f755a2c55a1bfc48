using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Solnolia.Motion.Setup.View.Xpf.ViewModels.Techno.LeadFollower
{
    internal class SplineSmoother
    {
        /// <summary>
        /// Samples resolution+1 evenly spaced X values from min to max of the input. The input has
        /// to be sorted by X with distinct values, and needs at least two points, because the
        /// spline is built from the points in the order given.
        /// </summary>
        public static IList<Point> Smooth(IList<Point> inputPoints, int resolution = 200)
        {
            // Zerlege in x,y
            double[] xVals = inputPoints.Select(p => p.X).ToArray();
            double[] yVals = inputPoints.Select(p => p.Y).ToArray();

            // 1) Geglätteten Spline erzeugen
            var smoothedSpline = CreateSmoothedSpline(xVals, yVals);

            // 2) Jetzt so viele Samples, dass es kontinuierlich aussieht:
            double xMin = xVals.Min();
            double xMax = xVals.Max();

            var outPts = new List<Point>();
            for (int i = 0; i <= resolution; i++)
            {
                // When every X is the same, every query falls on that one X value.
                double xQuery = xMin + (xMax - xMin) * i / resolution;
                double yVal = smoothedSpline.Interpolate(xQuery);
                outPts.Add(new Point(xQuery, yVal));
            }

            return outPts;
        }

        /// <summary>
        /// Erstellt einen Spline aus den Eingabepunkten: Die Tangentenwerte werden über ein
        /// Tridiagonalsystem bestimmt, anschließend wird daraus ein kubischer Hermite-Spline erzeugt.
        /// </summary>
        private static CubicSpline CreateSmoothedSpline(double[] x, double[] y)
        {
            // Builds a tridiagonal system whose solution is used as the tangent at each knot. The
            // first and last rows set that tangent to 0.
            int n = x.Length;
            // Tridiagonalsystem initialisieren
            double[] diagSub = new double[n];
            double[] diag = new double[n];
            double[] diagSuper = new double[n];
            double[] rhs = new double[n];

            // Randbedingung am Anfang
            diag[0] = 1.0;
            rhs[0] = 0.0;

            // Mittlere Stützstellen
            for (int i = 1; i < n - 1; i++)
            {
                double h_i = x[i] - x[i - 1]; // Länge des linken Intervalls
                double h_ipls = x[i + 1] - x[i]; // Länge des rechten Intervalls
                // Equal neighbouring X values make h zero, and the division on the right-hand side
                // then yields infinity or NaN.
                diagSub[i] = h_ipls;
                diag[i] = 2.0 * (h_i + h_ipls);
                diagSuper[i] = h_i;
                rhs[i] = 3.0 * (h_ipls * (y[i] - y[i - 1]) / h_i + h_i * (y[i + 1] - y[i]) / h_ipls);
            }

            // Randbedingung am Ende
            diag[n - 1] = 1.0;
            rhs[n - 1] = 0.0;

            // Tridiagonalsystem lösen – das Ergebnis dient als Tangentenwerte
            double[] smoothedSi = SolveTridiagonal(diagSub, diag, diagSuper, rhs);

            return InterpolateHermiteSorted(x, y, smoothedSi);
        }

        /// <summary>
        /// Löst das Gleichungssystem aus Unter-, Haupt- und Überdiagonale mittels Gauß-Eliminationsverfahrens.
        /// </summary>
        /// <param name="a1">Unter/Diagonal-Komponente (Länge n, das erste Element hat keine Wirkung).</param>
        /// <param name="a2">Diagonale-Komponente.</param>
        /// <param name="a3">Über/Diagonal-Komponente (Länge n, das letzte Element hat keine Wirkung).</param>
        /// <param name="b">Eingabevektor</param>
        private static double[] SolveTridiagonal(double[] a1, double[] a2, double[] a3, double[] b)
        {
            // Thomas algorithm with no pivoting; it relies on the diagonal being nonzero, which
            // the rows above give for strictly increasing x.
            int n = b.Length;
            double[] cPrime = new double[n];
            double[] dPrime = new double[n];
            double[] result = new double[n];

            cPrime[0] = a3[0] / a2[0];
            dPrime[0] = b[0] / a2[0];

            for (int i = 1; i < n; i++)
            {
                double denom = a2[i] - a1[i] * cPrime[i - 1];
                cPrime[i] = (i < n - 1) ? a3[i] / denom : 0.0;
                dPrime[i] = (b[i] - a1[i] * dPrime[i - 1]) / denom;
            }

            result[n - 1] = dPrime[n - 1];
            for (int i = n - 2; i >= 0; i--)
            {
                result[i] = dPrime[i] - cPrime[i] * result[i + 1];
            }

            return result;
        }

        /// <summary>
        /// Erzeugt einen kubischen Hermite-Spline aus den x-Werten, den y-Werten und den Tangentenwerten (d).
        /// </summary>
        private static CubicSpline InterpolateHermiteSorted(double[] x, double[] y, double[] d)
        {
            // Standard Hermite coefficients on each interval: the piece matches y and d at both
            // ends of the interval.
            int n = x.Length;
            double[] c0 = new double[n - 1];
            double[] c1 = new double[n - 1];
            double[] c2 = new double[n - 1];
            double[] c3 = new double[n - 1];

            for (int i = 0; i < n - 1; i++)
            {
                // Intervallbreite
                double h = x[i + 1] - x[i];
                double deltaY = y[i + 1] - y[i];
                c0[i] = y[i];
                c1[i] = d[i];
                c2[i] = (3.0 * deltaY / h - 2.0 * d[i] - d[i + 1]) / h;
                c3[i] = (2.0 * (-deltaY / h) + d[i] + d[i + 1]) / (h * h);
            }

            return new CubicSpline(x, c0, c1, c2, c3);
        }

        /// <summary>
        /// Stückweises kubisches Polynom c0 + c1*dx + c2*dx^2 + c3*dx^3 je Intervall.
        /// </summary>
        private class CubicSpline
        {
            private readonly double[] x;
            private readonly double[] c0;
            private readonly double[] c1;
            private readonly double[] c2;
            private readonly double[] c3;

            public CubicSpline(double[] x, double[] c0, double[] c1, double[] c2, double[] c3)
            {
                this.x = x;
                this.c0 = c0;
                this.c1 = c1;
                this.c2 = c2;
                this.c3 = c3;
            }

            /// <summary>
            /// Searches for the interval that contains t. When t is not a knot, ~i is the insertion
            /// point and the interval starts one before it. Values outside the knot range are
            /// clamped to the first or last interval and extrapolate its cubic.
            /// </summary>
            public double Interpolate(double t)
            {
                int i = Array.BinarySearch(x, t);
                if (i < 0)
                {
                    i = ~i - 1;
                }

                i = Math.Max(0, Math.Min(i, x.Length - 2));

                double dx = t - x[i];
                return c0[i] + c1[i] * dx + c2[i] * dx * dx + c3[i] * dx * dx * dx;
            }
        }
    }
}
