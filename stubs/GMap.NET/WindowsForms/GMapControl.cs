// Stand-in for GMap.NET's WinForms map control. No tile server can be reached here, so it draws
// the overlays' routes and markers by Web Mercator projection on a plain background that names
// the current MapProvider.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    /// <summary>
    /// Map control centred on Position at Zoom, where the world is 256 * 2^Zoom pixels wide
    /// </summary>
    public class GMapControl : UserControl
    {
        const int MaxZoom = 20;
        // Web Mercator is cut off at the latitudes where the world map becomes square.
        const double MaxLatitude = 85.05112878;

        GMapProvider mapProvider;
        PointLatLng position;
        double zoom;

        public GMapControl()
        {
            this.DoubleBuffered = true;
            this.BackColor = Color.AliceBlue;
            this.Overlays = new ObservableCollection<GMapOverlay>();
            this.Overlays.CollectionChanged += (sender, e) => this.Invalidate();
        }

        /// <summary>
        /// True while the control is hosted by a forms designer
        /// </summary>
        public static bool IsDesignerHosted
        {
            get { return LicenseManager.UsageMode == LicenseUsageMode.Designtime; }
        }

        public ObservableCollection<GMapOverlay> Overlays { get; private set; }

        public GMapProvider MapProvider
        {
            get { return mapProvider; }
            set { mapProvider = value; this.Invalidate(); }
        }

        public PointLatLng Position
        {
            get { return position; }
            set { position = value; this.Invalidate(); }
        }

        public double Zoom
        {
            get { return zoom; }
            set { zoom = value; this.Invalidate(); }
        }

        /// <summary>
        /// Centres the map on the bounds of the route and picks the largest whole zoom at which
        /// they fit the control
        /// </summary>
        public void ZoomAndCenterRoute(GMapRoute route)
        {
            if (route.Points.Count == 0)
            {
                return;
            }
            double minLat = double.MaxValue, maxLat = double.MinValue;
            double minLng = double.MaxValue, maxLng = double.MinValue;
            foreach (PointLatLng p in route.Points)
            {
                minLat = Math.Min(minLat, p.Lat);
                maxLat = Math.Max(maxLat, p.Lat);
                minLng = Math.Min(minLng, p.Lng);
                maxLng = Math.Max(maxLng, p.Lng);
            }
            position = new PointLatLng((minLat + maxLat) / 2, (minLng + maxLng) / 2);
            RectangleF view = new RectangleF(0, 0, this.Width, this.Height);
            for (zoom = MaxZoom; zoom > 0; zoom--)
            {
                if (view.Contains(FromLatLng(new PointLatLng(maxLat, minLng)))
                    && view.Contains(FromLatLng(new PointLatLng(minLat, maxLng))))
                {
                    break;
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// Pixel position of p in the control
        /// </summary>
        PointF FromLatLng(PointLatLng p)
        {
            double size = 256 * Math.Pow(2, zoom);
            return new PointF((float)((p.Lng - position.Lng) / 360 * size + this.Width / 2.0),
                (float)((MercatorY(p.Lat) - MercatorY(position.Lat)) * size + this.Height / 2.0));
        }

        /// <summary>
        /// Distance from the equator, southwards, in world widths
        /// </summary>
        static double MercatorY(double lat)
        {
            double s = Math.Sin(Math.Max(-MaxLatitude, Math.Min(MaxLatitude, lat)) * Math.PI / 180);
            return -Math.Log((1 + s) / (1 - s)) / (4 * Math.PI);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (mapProvider != null)
            {
                using (Font font = new Font(this.Font.FontFamily, 24))
                {
                    g.DrawString(mapProvider.Name, font, Brushes.LightSteelBlue, 10, this.Height - 50);
                }
            }
            foreach (GMapOverlay overlay in this.Overlays)
            {
                foreach (GMapRoute r in overlay.Routes)
                {
                    if (r.Points.Count > 1)
                    {
                        g.DrawLines(r.Stroke, r.Points.ConvertAll(FromLatLng).ToArray());
                    }
                }
                foreach (GMapMarker m in overlay.Markers)
                {
                    PointF p = FromLatLng(m.Position);
                    using (Brush brush = new SolidBrush(m.Color))
                    {
                        g.FillEllipse(brush, p.X - 5, p.Y - 5, 10, 10);
                        g.DrawString(m.ToolTipText, this.Font, brush, p.X + 7, p.Y - 7);
                    }
                }
            }
        }
    }
}
