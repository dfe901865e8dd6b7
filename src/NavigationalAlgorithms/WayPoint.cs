namespace NavigationalAlgorithms
{
    /// <summary>
    /// A position on the chart
    /// </summary>
    public class WayPoint
    {
        /// <summary>
        /// Latitude in degrees, north positive
        /// </summary>
        public double B;

        /// <summary>
        /// Longitude in degrees, east positive
        /// </summary>
        public double L;
    }
}
