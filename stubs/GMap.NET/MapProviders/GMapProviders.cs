// Stand-in for GMap.NET's map providers: each one is only a name, since no tile server can be
// reached here.
using System.Net;

namespace GMap.NET.MapProviders
{
    /// <summary>
    /// A source of map tiles, known by its name
    /// </summary>
    public class GMapProvider
    {
        /// <summary>
        /// Proxy through which tiles would be fetched
        /// </summary>
        public static IWebProxy WebProxy { get; set; }

        public string Name { get; private set; }

        protected internal GMapProvider(string name)
        {
            Name = name;
        }
    }

    /// <summary>
    /// The Google providers
    /// </summary>
    public static class GMapProviders
    {
        public static readonly GMapProvider GoogleMap = new GMapProvider("GoogleMap");
        public static readonly GMapProvider GoogleHybridMap = new GMapProvider("GoogleHybridMap");
        public static readonly GMapProvider GoogleSatelliteMap = new GMapProvider("GoogleSatelliteMap");
        public static readonly GMapProvider GoogleTerrainMap = new GMapProvider("GoogleTerrainMap");
    }

    public class BingMapProvider : GMapProvider
    {
        public static readonly BingMapProvider Instance = new BingMapProvider();

        BingMapProvider() : base("BingMap")
        {
        }
    }

    public class OpenSeaMapHybridProvider : GMapProvider
    {
        public static readonly OpenSeaMapHybridProvider Instance = new OpenSeaMapHybridProvider();

        OpenSeaMapHybridProvider() : base("OpenSeaMapHybrid")
        {
        }
    }

    public class ArcGIS_StreetMap_World_2D_MapProvider : GMapProvider
    {
        public static readonly ArcGIS_StreetMap_World_2D_MapProvider Instance = new ArcGIS_StreetMap_World_2D_MapProvider();

        ArcGIS_StreetMap_World_2D_MapProvider() : base("ArcGIS_StreetMap_World_2D")
        {
        }
    }
}
