// Stand-in for GMap.NET's overlays, routes and markers, written from the program's calls.
using System.Collections.Generic;
using System.Drawing;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// A layer of routes and markers drawn on the map; its id names it only for the caller
    /// </summary>
    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Markers = new List<GMapMarker>();
            Routes = new List<GMapRoute>();
        }

        public List<GMapMarker> Markers { get; private set; }
        public List<GMapRoute> Routes { get; private set; }
    }

    /// <summary>
    /// A line through points, drawn with its Stroke
    /// </summary>
    public class GMapRoute
    {
        public GMapRoute(IEnumerable<PointLatLng> points, string name)
        {
            Points = new List<PointLatLng>(points);
            Name = name;
            Stroke = new Pen(Color.Blue, 2);
        }

        public List<PointLatLng> Points { get; private set; }
        public string Name { get; set; }
        public Pen Stroke { get; set; }
    }

    /// <summary>
    /// A point on the map, drawn as a dot in its colour with its ToolTipText beside it
    /// </summary>
    public abstract class GMapMarker
    {
        protected GMapMarker(PointLatLng position, Color color)
        {
            Position = position;
            Color = color;
        }

        public PointLatLng Position { get; set; }
        public string ToolTipText { get; set; }
        internal Color Color { get; private set; }
    }
}
