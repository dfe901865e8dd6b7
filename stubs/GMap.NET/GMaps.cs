// Stand-in for GMap.NET's core types, written from the program's calls; it fetches and caches no
// tiles.
namespace GMap.NET
{
    /// <summary>
    /// A position in decimal degrees
    /// </summary>
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }
        public double Lng { get; set; }
    }

    /// <summary>
    /// Where map tiles may come from
    /// </summary>
    public enum AccessMode
    {
        ServerAndCache,
        CacheOnly
    }

    /// <summary>
    /// Settings shared by every map control in the process
    /// </summary>
    public class GMaps
    {
        public static readonly GMaps Instance = new GMaps();

        public AccessMode Mode { get; set; }
    }
}
