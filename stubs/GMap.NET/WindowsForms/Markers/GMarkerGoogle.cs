// Stand-in for GMap.NET's Google-style markers: a dot in the colour that the type names.
using System.Drawing;

namespace GMap.NET.WindowsForms.Markers
{
    public enum GMarkerGoogleType
    {
        blue_dot,
        green
    }

    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng p, GMarkerGoogleType type)
            : base(p, type == GMarkerGoogleType.green ? Color.Green : Color.Blue)
        {
        }
    }
}
