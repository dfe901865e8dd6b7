using System;
using System.Globalization;

namespace NavigationalAlgorithms
{
    /// <summary>
    /// Positions written as a chart shows them: degrees, decimal minutes and hemisphere
    /// </summary>
    public static class outformat
    {
        /// <summary>
        /// Latitude as 59°30.000'N
        /// </summary>
        public static string B2str(double B)
        {
            return DegreesMinutes(B, "00", 'N', 'S');
        }

        /// <summary>
        /// Longitude as 018°03.000'E
        /// </summary>
        public static string L2str(double L)
        {
            return DegreesMinutes(L, "000", 'E', 'W');
        }

        private static string DegreesMinutes(double x, string degreeFormat, char positive, char negative)
        {
            double a = Math.Abs(x);
            double degrees = Math.Floor(a);
            double minutes = Math.Round((a - degrees) * 60, 3);
            // Minutes that round to 60.000 carry into the degrees.
            if (minutes >= 60)
            {
                degrees++;
                minutes -= 60;
            }
            return degrees.ToString(degreeFormat, CultureInfo.InvariantCulture) + "°"
                + minutes.ToString("00.000", CultureInfo.InvariantCulture) + "'"
                + (x < 0 ? negative : positive);
        }
    }
}
