using System;
using System.Collections.Generic;

using GMap.NET;

namespace GMapNETUtilities
{
    /// <summary>
    /// SAR search patterns around a datum (B0, L0) in decimal degrees. Distances are in nautical
    /// miles; each pattern returns the route's turn points in the order they are run.
    /// </summary>
    public static class SARpatterns
    {
        // Allows for rounding when a leg ends exactly on the search radius.
        private const double Tolerance = 1e-9;

        /// <summary>
        /// Expanding square from the datum, which is also the CSP: leg k is ceil(k/2)*S long, the
        /// first runs north and each next one turns 90 degrees right. It stops after n legs, or
        /// before the first leg that would end more than R0 from the datum north, south, east or west.
        /// </summary>
        public static List<PointLatLng> ExpandingSquareSearchPattern(double B0, double L0,
            double R0, double S, int n)
        {
            double[] north = { 1, 0, -1, 0 };
            double[] east = { 0, 1, 0, -1 };
            List<PointLatLng> points = new List<PointLatLng>();
            points.Add(new PointLatLng(B0, L0));
            double dN = 0, dE = 0;
            for (int k = 1; k <= n; k++)
            {
                double leg = Math.Ceiling(k / 2.0) * S;
                double nextN = dN + north[(k - 1) % 4] * leg;
                double nextE = dE + east[(k - 1) % 4] * leg;
                if (Math.Abs(nextN) > R0 + Tolerance || Math.Abs(nextE) > R0 + Tolerance)
                {
                    break;
                }
                dN = nextN;
                dE = nextE;
                points.Add(Offset(B0, L0, dN, dE));
            }
            return points;
        }

        /// <summary>
        /// Sector search from the CSP, R0 north of the datum: diameters through the datum, each
        /// followed by a clockwise cross leg along the circle, until the half turn is filled.
        /// legD is the cross-leg length.
        /// </summary>
        public static List<PointLatLng> SectorSearchPattern(double B0, double L0, double R0,
            double legD, out double Bcsp, out double Lcsp)
        {
            double a = legD >= 2 * R0 ? Math.PI : 2 * Math.Asin(legD / (2 * R0));
            int m = (int)Math.Ceiling(Math.PI / a - Tolerance);
            double step = Math.PI / m;

            PointLatLng datum = new PointLatLng(B0, L0);
            PointLatLng csp = Offset(B0, L0, R0, 0);
            Bcsp = csp.Lat;
            Lcsp = csp.Lng;
            List<PointLatLng> points = new List<PointLatLng>();
            points.Add(csp);
            // bearing of the unit on the circle, clockwise from north
            double bearing = 0;
            for (int i = 0; i < m; i++)
            {
                points.Add(datum);
                bearing += Math.PI;
                points.Add(Offset(B0, L0, R0 * Math.Cos(bearing), R0 * Math.Sin(bearing)));
                bearing += step;
                points.Add(Offset(B0, L0, R0 * Math.Cos(bearing), R0 * Math.Sin(bearing)));
            }
            return points;
        }

        /// <summary>
        /// Parallel search: nLegs north-south legs from R0 north to R0 south of the datum, laid
        /// west of its meridian when leftRight is "left", else east. The CSP is the first leg's
        /// north end, legD2/2 from the meridian.
        /// </summary>
        public static List<PointLatLng> ParallelSearchPattern(double B0, double L0, double R0,
            double legD1, double legD2, int nLegs, string leftRight, out double Bcsp, out double Lcsp)
        {
            double side = leftRight == "left" ? -1 : 1;
            PointLatLng csp = Offset(B0, L0, R0, side * legD2 / 2);
            Bcsp = csp.Lat;
            Lcsp = csp.Lng;
            List<PointLatLng> points = new List<PointLatLng>();
            double x = legD2 / 2;
            double dN = R0;
            for (int i = 0; i < nLegs; i++)
            {
                x += Gap(i, nLegs, legD1, legD2);
                points.Add(Offset(B0, L0, dN, side * x));
                dN = -dN;
                points.Add(Offset(B0, L0, dN, side * x));
            }
            return points;
        }

        /// <summary>
        /// Creeping line for one unit: east-west legs 2*R0 long, the first from the datum due east,
        /// each next one north of the last and run the other way.
        /// </summary>
        public static List<PointLatLng> CreepingLineSingleunit(double B0, double L0, double R0,
            double legD1, double legD2, int nLegs)
        {
            List<PointLatLng> points = new List<PointLatLng>();
            points.Add(new PointLatLng(B0, L0));
            double dN = 0, dE = 0;
            for (int i = 0; i < nLegs; i++)
            {
                if (i > 0)
                {
                    dN += Gap(i, nLegs, legD1, legD2);
                    points.Add(Offset(B0, L0, dN, dE));
                }
                dE = 2 * R0 - dE;
                points.Add(Offset(B0, L0, dN, dE));
            }
            return points;
        }

        /// <summary>
        /// Gap between leg i - 1 and leg i (none before the first leg): the first (nLegs - 1) / 2
        /// gaps are the inner spacing legD2, the rest the outer spacing legD1
        /// </summary>
        private static double Gap(int i, int nLegs, double legD1, double legD2)
        {
            if (i == 0)
            {
                return 0;
            }
            return i <= (nLegs - 1) / 2 ? legD2 : legD1;
        }

        /// <summary>
        /// The point dN nm north and dE nm east of (B0, L0), by plane sailing
        /// </summary>
        private static PointLatLng Offset(double B0, double L0, double dN, double dE)
        {
            return new PointLatLng(B0 + dN / 60, L0 + dE / (60 * Math.Cos(B0 * Math.PI / 180)));
        }
    }
}
