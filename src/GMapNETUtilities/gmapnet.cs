using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

using NavigationalAlgorithms;


namespace GMapNETUtilities
{
    /// <summary>
    /// Utilities to plot waypoints, routes and overlays on top of
    /// GMap.NET interactive map
    /// </summary>
    public class plotGMapNET
    {
        GMapControl gMapControl1;

        /// <summary>
        /// Constructor links to the GMapControl on the form.
        /// Although the GMapControl is visible on the form all all actions
        /// take place through this class
        /// </summary>
        /// <param name="gMapControl">GMapControl returned from the form</param>
        public plotGMapNET(GMapControl gMapControl)
        {
            gMapControl1 = gMapControl;
        }
        /// <summary>
        /// Sets the MapProvider and initial position and zoom
        /// </summary>
        /// <param name="isConnected">True to enable internet connect to GMap.NET databse for satellite,
        /// terrian and other vector information if not alran available on hard drive</param>
        /// <param name="B">Initial Latitude</param>
        /// <param name="L">Initial Longitude</param>
        /// <param name="zoom">Initial zoom level</param>
        public void InitializeMap(bool isConnected, double B, double L, double zoom)
        {
            // The satellite provider is set first, so the map has a provider before the mode and
            // position take effect.
            gMapControl1.MapProvider = GMapProviders.GoogleSatelliteMap;

            // Mode is set on the shared GMaps instance, so it applies to every map control in the
            // process, not only this one. In CacheOnly mode, tiles that were never downloaded do
            // not appear.
            if (isConnected)
            {
                GMap.NET.GMaps.Instance.Mode = AccessMode.ServerAndCache;
            }
            else
            {
                GMap.NET.GMaps.Instance.Mode = AccessMode.CacheOnly;
            }

            // Position is set after the provider and mode so that the first tiles are fetched
            // under the chosen access mode.
            gMapControl1.Position = new GMap.NET.PointLatLng(B, L);
            gMapControl1.Zoom = zoom;
        }



        /// <summary>
        /// routine to change the MapType to the Map Type specified in mapType by
        /// the user.
        /// </summary>
        /// <param name="mapType">String containing the name of the map type selected by the user </param>
        public void SetMapType(String mapType)
        {
            // Matching is exact and case-sensitive against the combo-box texts; any other string
            // falls through to the plain Google map.
            if (mapType == "Google Map")
            {
                gMapControl1.MapProvider = GMapProviders.GoogleMap;
            }
            else
                if (mapType == "Google Hybrid Map")
                {
                    gMapControl1.MapProvider = GMapProviders.GoogleHybridMap;
                }
                else
                    if (mapType == "Google Satellite Map")
                    {
                        gMapControl1.MapProvider = GMapProviders.GoogleSatelliteMap;
                    }
                    else
                        if (mapType == "Google Terrain Map")
                        {
                            gMapControl1.MapProvider = GMapProviders.GoogleTerrainMap;
                        }
                        else
                            if (mapType == "Bing Map")
                            {
                                gMapControl1.MapProvider = BingMapProvider.Instance;
                            }
                            else
                                if (mapType == "Open Sea Map")
                                {
                                    gMapControl1.MapProvider = OpenSeaMapHybridProvider.Instance;
                                }
                                else
                                    if (mapType == "ArcGIS street")
                                    {
                                        gMapControl1.MapProvider = ArcGIS_StreetMap_World_2D_MapProvider.Instance;
                                    }
                                    else
                                    {
                                        // This is the fallback for unrecognised or empty names.
                                        gMapControl1.MapProvider = GMapProviders.GoogleMap;
                                    }
        }


        /// <summary>
        /// Function to add a Way point to the overlay on the interactive chart
        /// </summary>
        /// <param name="B">Latitude of the waypoint to be displayed in degrees</param>
        /// <param name="L">Longitude of the waypoint to be displayed in degrees</param>
        /// <param name="name">Name of the waypoint</param>
        public void plotWayPoint(double B, double L, string name)
        {

            // Every waypoint gets its own overlay named after it, so markers are never merged and
            // each one is exported separately.
            GMapOverlay markersOverlay = new GMapOverlay(name);
            GMarkerGoogle marker = new GMarkerGoogle(new PointLatLng(B, L),
                GMarkerGoogleType.blue_dot);
            markersOverlay.Markers.Add(marker);
            marker.ToolTipText = name;
            gMapControl1.Overlays.Add(markersOverlay);
            // Plotting a waypoint always recentres the map on it, so the last waypoint plotted
            // decides where the view ends.
            gMapControl1.Position = new GMap.NET.PointLatLng(B, L);
        }
        public void plotWayPoint(double B, double L, string name, GMarkerGoogleType color)
        {

            GMapOverlay markersOverlay = new GMapOverlay(name);
            GMarkerGoogle marker = new GMarkerGoogle(new PointLatLng(B, L),
                color);
            markersOverlay.Markers.Add(marker);
            // create the position string for the tootip text
            String Bstr = outformat.B2str(B);
            String Lstr = outformat.L2str(L);
            String Bandl = Bstr + "   " + Lstr;
            // The tooltip has two lines: the name, then latitude and longitude separated by three
            // spaces.
            marker.ToolTipText = name + "\n" + Bandl;
            gMapControl1.Overlays.Add(markersOverlay);
            gMapControl1.Position = new GMap.NET.PointLatLng(B, L);
        }
        /// <summary>
        /// Function to plot a waypoint on interactive map
        /// </summary>
        /// <param name="p"> The waypoint to plot</param>
        /// <param name="name">Waypoint label</param>
        /// <param name="color">Color of the waypoint border</param>
        public void plotWayPoint(WayPoint p, string name, GMarkerGoogleType color)
        {
            // The marker colour is chosen by the caller; the position comes from the WayPoint's B
            // and L fields.
            plotWayPoint(p.B, p.L, name, color);
        }


        /// <summary>
        /// Function to add a line between two waypoints to the overlay on the chart
        /// </summary>
        /// <param name="p1">the first waypoint from which to start stattion keeping</param>
        /// <param name="p2">The second waypoint to which to return the platform</param>
        /// <param name="name">Name of the Route</param>
        /// <param name="color">Color in which the link between waypoints is to be displayed</param>
        public void plotLine(WayPoint p1, WayPoint p2, System.Drawing.Color color, string name)
        {
            List<PointLatLng> points = new List<PointLatLng>();
            points.Add(new PointLatLng(p1.B, p1.L));
            points.Add(new PointLatLng(p2.B, p2.L));
            // The line is a two-point route, so it gets the same pen, its own overlay and the same
            // recentring as any route.
            plotRoute(points, color, name);
        }
        /// <summary>
        /// Function to add a line between two waypoints to the overlay on the chart
        /// </summary>
        /// <param name="p1">the first waypoint from which to start stattion keeping</param>
        /// <param name="p2">The second waypoint to which to return the platform</param>
        /// <param name="color">Color in which the link between waypoints is to be displayed</param>
        public void plotLine(WayPoint p1, WayPoint p2, System.Drawing.Color color)
        {
            // An empty route name is passed on, so the overlay and route names are empty as well.
            plotLine(p1, p2, color, "");
        }

        /// <summary>
        /// Plot line between two waypoints with given color and DashStyle
        /// </summary>
        /// <param name="p1">the first waypoint from which to start stattion keeping</param>
        /// <param name="p2">The second waypoint to which to return the platform</param>
        /// <param name="color">Color in which the link between waypoints is to be displayed</param>
        /// <param name="style">System.Drawinf.DashStyle like DashDot or Solid</param>
        public void plotLine(WayPoint p1, WayPoint p2, System.Drawing.Color color,
            System.Drawing.Drawing2D.DashStyle style)
        {
            List<PointLatLng> points = new List<PointLatLng>();
            points.Add(new PointLatLng(p1.B, p1.L));
            points.Add(new PointLatLng(p2.B, p2.L));
            plotRoute(points, color, style);
        }

        /// <summary>
        /// Function form plotting SAR routes
        /// </summary>
        /// <param name="wpt">List of PointLatLng waypoints of SAR search pattern</param>
        /// <param name="color">the color of the search pattern lines on the chart</param>
        /// <param name="style">style of the search pattern, Solid,dots, or dashes</param>
        /// <param name="name">name of the route</param>
        public void plotRoute(List<PointLatLng> wpt, Color color, System.Drawing.Drawing2D.DashStyle style, string name)
        {
            GMapRoute r = new GMapRoute(wpt, name);
            // The pen width is fixed at 3 pixels for every route.
            r.Stroke = new Pen(color, 3);
            r.Stroke.DashStyle = style;
            GMapOverlay routeOverlay = new GMapOverlay(name);
            routeOverlay.Routes.Add(r);
            gMapControl1.Overlays.Add(routeOverlay);

            // The map view follows the last route plotted, so drawing several routes leaves the
            // view fitted to the final one; any plotWayPoint call afterwards moves the centre
            // again.
            gMapControl1.ZoomAndCenterRoute(r);
        }

        /// <summary>
        /// Overloaded version of PlotRoute using the default route name
        /// </summary>
        /// <param name="wpt">List of PointLatLng waypoints of SAR search pattern</param>
        /// <param name="color">the color of the search pattern lines on the chart</param>
        /// <param name="style">style of the search pattern, Solid,dots, or dashes</param>
        public void plotRoute(List<PointLatLng> wpt, Color color, System.Drawing.Drawing2D.DashStyle style)
        {
            // Routes plotted through this overload all share the name "Route", so in a GPX export
            // they differ only by their index prefix.
            plotRoute(wpt, color, style, "Route");
        }

        /// <summary>
        /// Overloaded version using name but solid pattern
        /// </summary>
        /// <param name="wpt">List of PointLatLng waypoints of SAR search pattern</param>
        /// <param name="color">the color of the search pattern lines on the chart</param>
        /// <param name="name">name of the route</param>
        public void plotRoute(List<PointLatLng> wpt, Color color, string name)
        {
            plotRoute(wpt, color, System.Drawing.Drawing2D.DashStyle.Solid, name);
        }

        /// <summary>
        /// Overloaded version using solid pattern
        /// </summary>
        /// <param name="wpt">List of PointLatLng waypoints of SAR search pattern</param>
        /// <param name="color">the color of the search pattern lines on the chart</param>
        public void plotRoute(List<PointLatLng> wpt, Color color)
        {
            plotRoute(wpt, color, System.Drawing.Drawing2D.DashStyle.Solid);
        }

        /// <summary>
        /// Overloaded version accepting array of waypoints 
        /// </summary>
        /// <param name="wpt">List of WayPoint waypoints of SAR search pattern</param>
        /// <param name="color">the color of the search pattern lines on the chart</param>
        public void plotRoute(List<WayPoint> wpt, Color color)
        {
            // WayPoint B and L are latitude and longitude in degrees and map directly to
            // PointLatLng.
            List<PointLatLng> plat = new List<PointLatLng>();
            for (int i = 0; i < wpt.Count; i++)
            {
                plat.Add(new GMap.NET.PointLatLng(wpt[i].B, wpt[i].L));
            }
            plotRoute(plat, color);
        }

        /// <summary>
        /// Overloaded Route plotting routine that requires B,L of starting and finishing
        /// points for the line to be plotted between
        /// </summary>
        /// <param name="wpt">List of PointLatLng waypoints of SAR search pattern</param>
        /// <param name="B1">Latitude of departure waypoint</param>
        /// <param name="L1">Longitude of departure waypoint</param>
        /// <param name="B2">Latitude of destination waypoint</param>
        /// <param name="L2">Longitude of destination waypoint</param>
        /// <param name="color">the color of the search pattern lines on the chart</param>
        public void plotRoute(List<PointLatLng> wpt, double B1, double L1,
            double B2, double L2, System.Drawing.Color color)
        {
            // The route is drawn before the end markers, so the view is fitted to the route first
            // and then recentred on the destination.
            plotRoute(wpt, color);

            // create markers for ends of the search pattern
            // The trailing newline in the name places the coordinate line added by the overload on
            // its own line in the tooltip.
            plotWayPoint(B1, L1, "Departure\n", GMarkerGoogleType.green);

            // The destination is plotted last, so the map ends centred on it.
            plotWayPoint(B2, L2, "Destination\n", GMarkerGoogleType.green);
        }

        /// <summary>
        /// Export the current waypoints, routes on top of the charta as a GPX file
        /// with Routes suitable for import into most GPS software and mobile device software
        /// </summary>
        /// <param name="filename">Name of the GPX file to write</param>
        public void exportGPX(string filename)
        {
            GPX x = new GPX();
            // The file must be opened before any route or waypoint is written and closed only
            // after every overlay has been walked.
            x.OpenGPX(filename);

            GMapOverlay g;
            GMapRoute r;
            GMapMarker m;
            // All overlays on the control are exported, including grid lines and markers, because
            // each of them is stored as its own overlay.
            for (int j = 0; j < gMapControl1.Overlays.Count; j++)
            {
                g = gMapControl1.Overlays[j];
                for (int i = 0; i < g.Routes.Count; i++)
                {
                    r = g.Routes[i];
                    // Route names start with the overlay index followed by the route index, with
                    // no separator between them. For example, overlay 3 route 0 named "Route"
                    // gives "30-Route".
                    x.StartRouteGPX(j.ToString() + i.ToString() + "-" + r.Name);
                    // Route points are written in the order they are stored, which is the order
                    // the pattern was generated in, so the GPS follows the legs in sequence.
                    foreach (PointLatLng p in r.Points)
                    {
                        x.RouteGPX(p.Lat, p.Lng, "");
                    }
                    x.EndRouteGPX();
                }
                // Markers are written after the routes of the same overlay. Each marker's tooltip
                // text, including its embedded newline and coordinate line, becomes the waypoint
                // name.
                for (int i = 0; i < g.Markers.Count; i++)
                {
                    m = g.Markers[i];
                    x.WayPointGPX(m.Position.Lat, m.Position.Lng, m.ToolTipText);
                }
            }

            x.CloseGPX();
        }

        /// <summary>
        /// Plots a Lat Lon grid on the top of the Map with lines at the resolution specified by step .
        /// </summary>
        /// <param name="step">spacing of the grid in degrees</param>
        /// <param name="color">color of the grid</param>
        public void plotGrid(double step, System.Drawing.Color color)
        {
            // The step must be positive or these loops never end. With a step of 10 the grid has
            // 19 parallels from -90 to 90 and 37 meridians from -180 to 180.
            for (double B = -90; B <= 90; B = B + step)
            {
                WayPoint p1 = new WayPoint();
                p1.B = B;
                p1.L = -180;
                // Each grid line becomes a separate overlay and triggers ZoomAndCenterRoute, so
                // the view ends fitted to the last meridian drawn.
                plotLine(p1, new WayPoint() { B = B, L = 180 }, color);
            }
            for (double L = -180; L <= 180; L = L + step)
            {
                WayPoint p1 = new WayPoint();
                p1.B = -90;
                p1.L = L;
                plotLine(p1, new WayPoint() { B = 90, L = L }, color);
            }

        }


    }




    /// <summary>
    /// This adds pattern generation, plotting and single-pattern GPX export on top of the generic
    /// plotting methods.
    /// </summary>
    public class plotSARpatternsGMapNET : plotGMapNET
    {
        /// <summary>
        /// This shares the control passed to the base class, so the clear in the constructor
        /// removes everything the base methods drew.
        /// </summary>
        GMapControl gMapControl1;
        public string patternName;
        public string patternName2;

        public plotSARpatternsGMapNET(GMapControl gMapControl)
            : base(gMapControl)
        {
            gMapControl1 = gMapControl;
            // clear the contents of any previous charts
            gMapControl1.Overlays.Clear();
        }


        /// <summary>
        /// Wrapper for the creation of a SAR Expanding Square Searach Pattern to display the results
        /// in a globally usable fasion
        /// </summary>
        /// 
        /// <param name="B0">Datum Latitude in decimal degrees</param>
        /// <param name="L0">Datum Longitude in decimal degrees</param>
        /// <param name="R0">Search Radius in Nm </param>
        /// <param name="S">Search spacing laterall in Nm</param>
        public List<PointLatLng> WaypointsExpandingSquareSearchPattern(double B0, double L0,
            double R0, double S, int n)
        {
            return SARpatterns.ExpandingSquareSearchPattern(B0, L0, R0, S, n);
        }

        /// <summary>
        /// The route is passed in rather than recomputed, so the plot and the export use the same
        /// points.
        /// </summary>
        public void plotExpandingSquareSearchPattern(double B0, double L0,
            List<PointLatLng> rte, string name)
        {
            // The " - SS" suffix is kept in patternName so callers can refer to the route that was
            // plotted.
            patternName = name + " - SS";
            plotRoute(rte, System.Drawing.Color.Red, patternName);

            string sar = "CSP/Datum\n";
            sar = sar + outformat.B2str(B0) + "   " + outformat.L2str(L0);


            // This overload draws a blue dot whose tooltip is taken from sar as given, so the
            // coordinates have to be added to the text here.
            plotWayPoint(B0, L0, sar);
        }


        /// <summary>
        /// Routine to  write a GPX file for an Expanding Square Search pattern and write it to a file name
        /// similar to the waypoints in patternName.
        /// </summary>
        public void gpxExpandingSquareSearchPattern(double B0, double L0, double R0,
            List<PointLatLng> rte, string name)
        {
            // The file name formats R0 with the default format, while the route name uses one
            // decimal place. For example, R0 = 2.5 gives "name SS 2.5.gpx" and route "name - SS
            // 2.5". Both follow the current culture's decimal separator.
            string fileName = name + " SS " + String.Format("{0}.gpx", R0);
            GPX x = new GPX();
            x.OpenGPX(fileName);

            string rn = name + " - SS " + string.Format("{0:0.0}", R0);
            x.StartRouteGPX(rn);
            foreach (PointLatLng p in rte)
            {
                x.RouteGPX(p.Lat, p.Lng, "");
            }
            x.EndRouteGPX();


            // The datum doubles as the commence search point in this pattern, so only one waypoint
            // is written.
            x.WayPointGPX(B0, L0, "CSP/Datum");
            x.CloseGPX();
        }


        /// <summary>
        /// Wrapper for the creation of a SAR Sector Search Pattern to display the results
        /// in a globally usable fasion. 
        /// </summary>
        /// 
        /// <param name="B0">Datum Latitude in decimal degrees</param>
        /// <param name="L0">Datum Longitude in decimal degrees</param>
        /// <param name="R0">Search Radius in Nm </param>
        /// <param name="Bcsp">computed CSP Latitude at output</param>
        /// <param name="Lcsp">computed CSP Longitude at output</param>
        /// <param name="legD">Lateral leg spacing in Nm</param>
        public List<PointLatLng> WaypointsSectorSearchPattern(double B0, double L0,
            double R0, double legD, out double Bcsp, out double Lcsp)
        {
            // Bcsp and Lcsp are filled in by the pattern calculation; they are outputs, not
            // inputs.
            return SARpatterns.SectorSearchPattern(B0, L0, R0, legD,
                out Bcsp, out Lcsp);
        }

        public void plotSectorSearchPattern(double B0, double L0, double Bcsp, double Lcsp,
            List<PointLatLng> rte, string name)
        {
            // plot the search pattern
            patternName = name + " - VS";
            plotRoute(rte, System.Drawing.Color.Black, patternName);

            // plot the B and L of the CSP
            string Bstr = outformat.B2str(Bcsp);
            string Lstr = outformat.L2str(Lcsp);
            string csp = Bstr + "   " + Lstr;

            // The CSP is plotted before the datum, so the map ends centred on the datum.
            plotWayPoint(Bcsp, Lcsp, "CSP\n" + csp);

            // plot the B and L of the datum
            string Bstr1 = outformat.B2str(B0);
            string Lstr1 = outformat.L2str(L0);
            string datum = Bstr1 + "   " + Lstr1;

            plotWayPoint(B0, L0, "Datum\n" + datum);
        }

        /// <summary>
        /// Routine to  write a GPX file for an Sector Search  pattern and write it to a file name
        /// similar to the waypoints in patternName.
        /// <param name="Bcsp">CSP Latitude in decimal degrees</param>
        /// <param name="Lcsp">CSP Longitude in decimal degrees</param>
        /// </summary>

        public void gpxSectorSearchPattern(double B0, double L0, double R0, double Bcsp, double Lcsp,
            List<PointLatLng> rte, string name)
        {
            string fileName = name + " VS " + String.Format("{0}.gpx", R0);
            GPX x = new GPX();
            x.OpenGPX(fileName);

            string rn = name + " - VS " + string.Format("{0:0.0}", R0);
            x.StartRouteGPX(rn);
            foreach (PointLatLng p in rte)
            {
                x.RouteGPX(p.Lat, p.Lng, "");
            }
            x.EndRouteGPX();

            x.WayPointGPX(B0, L0, "Datum");
            x.WayPointGPX(Bcsp, Lcsp, "CSP");

            x.CloseGPX();
        }

        /// <summary>
        /// Wrapper for the creation of a SAR Parallel Search Pattern for one SRU to display the results
        /// in a globally usable fasion. 
        /// </summary>
        /// 
        /// <param name="B0">Datum Latitude in decimal degrees</param>
        /// <param name="L0">Datum Longitude in decimal degrees</param>
        /// <param name="R0">Search Radius in Nm </param>
        /// <param name="Bcsp">computed CSP Latitude at output</param>
        /// <param name="Lcsp">computed CSP Longitude at output</param>
        /// <param name="legD1">lateral leg spacing in Nm of the outer legs</param>
        /// <param name="nLegs">number of legs in which patern has been sliced</param>
        /// <param name="legD2"> lateral leg spacing of the inner leg</param>

        public List<PointLatLng> ParallelSearchPattern(double B0, double L0,
            double R0, double legD1, double legD2, int nLegs, string leftRight, out double Bcsp, out double Lcsp)
        {
            // leftRight is passed through unchanged to choose which side of the datum the legs are
            // laid on.
            return SARpatterns.ParallelSearchPattern(B0, L0, R0, legD1, legD2, nLegs,
                leftRight, out Bcsp, out Lcsp);
        }

        public void plotParallelSearchPattern1SRU(double B0, double L0, double Bcsp, double Lcsp,
            List<PointLatLng> rte, string name)
        {
            // plot the search pattern
            patternName = name + " - PS";
            plotRoute(rte, System.Drawing.Color.Green, patternName);

            // plot the B and L of the CSP
            string Bstr = outformat.B2str(Bcsp);
            string Lstr = outformat.L2str(Lcsp);
            string csp = Bstr + "   " + Lstr;

            plotWayPoint(Bcsp, Lcsp, "CSP\n" + csp);

            // plot the B and L of the datum
            string Bstr1 = outformat.B2str(B0);
            string Lstr1 = outformat.L2str(L0);
            string datum = Bstr1 + "   " + Lstr1;
            plotWayPoint(B0, L0, "Datum\n" + datum);
        }

        public void plotParallelSearchPattern2SRU(double B0, double L0, double Bcsp1,
            double Lcsp1, double Bcsp2, double Lcsp2, List<PointLatLng> r1,
            List<PointLatLng> r2, string name)
        {
            // plot the search pattern
            patternName = name + " - PM left";
            // The two units' routes go into separate overlays with different colours so that both
            // stay visible and both are exported.
            plotRoute(r1, System.Drawing.Color.Green, patternName);

            patternName2 = name + " - PM right";
            // patternName2 is set only by the two-unit plot. A one-unit plot leaves any earlier
            // value in place.
            plotRoute(r2, System.Drawing.Color.GreenYellow, patternName2);

            // plot the B and L of the CSP1
            string Bstr = outformat.B2str(Bcsp1);
            string Lstr = outformat.L2str(Lcsp1);
            string csp = Bstr + "   " + Lstr;

            plotWayPoint(Bcsp1, Lcsp1, "CSP1\n" + csp);

            // plot the B and L of the CSP2
            string Bstr1 = outformat.B2str(Bcsp2);
            string Lstr1 = outformat.L2str(Lcsp2);
            string csp1 = Bstr1 + "   " + Lstr1;
            plotWayPoint(Bcsp2, Lcsp2, "CSP2\n" + csp1);

            // plot the B and L of the datum
            string Bstr2 = outformat.B2str(B0);
            string Lstr2 = outformat.L2str(L0);
            string datum = Bstr2 + "   " + Lstr2;
            plotWayPoint(B0, L0, "Datum\n" + datum);
        }

        /// <summary>
        /// Routine to  write a GPX file for a Parallel Search for one SRU and write it to a file name
        /// similar to the waypoints in patternName.
        /// <param name="B0">Datum Latitude in decimal degrees</param>
        /// <param name="L0">Datum Longitude in decimal degrees</param>
        /// <param name="R0">Search Radius in Nm </param>
        /// <param name="Bcsp">Latitude of CSP in decimal degrees</param>
        /// <param name="Lcsp">Longitude of CSP in decimal degrees</param>
        /// </summary>
        public void gpxParallelSearchPattern1SRU(double B0, double L0, double R0, double Bcsp, double Lcsp,
            List<PointLatLng> rte, string name)
        {
            // The one-unit and two-unit exports build the same file name from name and R0.
            string fileName = name + " PS_PM " + String.Format("{0}.gpx", R0);
            GPX x = new GPX();
            x.OpenGPX(fileName);

            string rn = name + " - PS-left " + string.Format("{0:0.0}", R0);
            x.StartRouteGPX(rn);
            foreach (PointLatLng p in rte)
            {
                x.RouteGPX(p.Lat, p.Lng, "");
            }
            x.EndRouteGPX();

            x.WayPointGPX(B0, L0, "Datum");
            x.WayPointGPX(Bcsp, Lcsp, "CSP");

            x.CloseGPX();
        }

        /// <summary>
        /// Routine to  write a GPX file for a Parallel Search for two SRU's and write it to a file name
        /// similar to the waypoints in patternName.
        /// <param name="B0">Datum Latitude in decimal degrees</param>
        /// <param name="L0">Datum Longitude in decimal degrees</param>
        /// <param name="R0">Search Radius in Nm </param>
        /// <param name="Bcsp1">Latitude of CSP1 in decimal degrees</param>
        /// <param name="Lcsp1">Longitude of CSP1 in decimal degrees</param>
        /// <param name="Bcsp2">Latitude of CSP2 in decimal degrees</param>
        /// <param name="Lcsp2">Longitude of CSP2 in decimal degrees</param>
        /// <param name="r1">Route for the left unit</param>
        /// <param name="r2">Route for the right unit</param>
        /// <param name="name">Base name of the file to be written</param>
        /// </summary>
        public void gpxParallelSearchPattern2SRU(double B0, double L0, double R0, double Bcsp1,
            double Lcsp1, double Bcsp2, double Lcsp2, List<PointLatLng> r1,
            List<PointLatLng> r2, string name)
        {
            string fileName = name + " PS_PM " + String.Format("{0}.gpx", R0);
            GPX x = new GPX();
            x.OpenGPX(fileName);

            string rn = name + " - PS-left " + string.Format("{0:0.0}", R0);
            x.StartRouteGPX(rn);
            foreach (PointLatLng p in r1)
            {
                x.RouteGPX(p.Lat, p.Lng, "");
            }
            x.EndRouteGPX();

            // The second unit's route is written after the first, each as its own GPX route.
            rn = name + " - PS-right " + string.Format("{0:0.0}", R0);
            x.StartRouteGPX(rn);
            foreach (PointLatLng p in r2)
            {
                x.RouteGPX(p.Lat, p.Lng, "");
            }
            x.EndRouteGPX();

            x.WayPointGPX(B0, L0, "Datum");
            x.WayPointGPX(Bcsp1, Lcsp1, "CSP1");
            x.WayPointGPX(Bcsp2, Lcsp2, "CSP2");

            x.CloseGPX();
        }

        /// <summary>
        /// Wrapper for the creation of a SAR Creeping Line  Search Pattern for one SRU to display the results
        /// in a globally usable fasion. 
        /// </summary>
        /// 
        /// <param name="B0">Datum Latitude in decimal degrees</param>
        /// <param name="L0">Datum Longitude in decimal degrees</param>
        /// <param name="R0">Search Radius in Nm </param>
        /// <param name="legD1">lateral leg spacing in Nm of the outer legs</param>
        /// <param name="nLegs">number of legs in which patern has been sliced</param>
        /// <param name="legD2"> lateral leg spacing of the inner leg</param>

        public List<PointLatLng> CreepingLineSingleunit(double B0, double L0, double R0,
            double legD1, double legD2, int nLegs)
        {
            // This returns the pattern unchanged; the datum is used as the start point, as the
            // plot and export methods show.
            return SARpatterns.CreepingLineSingleunit(B0, L0, R0, legD1, legD2, nLegs);
        }

        public void plotCreepingLineSingleunit(double B0, double L0,
            List<PointLatLng> rte, string name)
        {
            // plot the search pattern
            patternName = name + " - CS";
            // Each pattern type has its own colour, so patterns drawn together can be told apart.
            plotRoute(rte, System.Drawing.Color.HotPink, patternName);

            // plot the B and L of the datum
            string sar = "CSP/Datum\n";
            sar = sar + outformat.B2str(B0) + "   " + outformat.L2str(L0);


            plotWayPoint(B0, L0, sar);
        }

        /// <summary>
        /// Routine to  write a GPX file for a Creeping Line Search for one SRU 
        /// and write it to a file name
        /// similar to the waypoints in patternName.
        /// <param name="B0">Datum Latitude in decimal degrees</param>
        /// <param name="L0">Datum Longitude in decimal degrees</param>
        /// <param name="R0">Search Radius in Nm </param>
        /// </summary>
        public void gpxCreepingLineSingleunit(double B0, double L0, double R0,
            List<PointLatLng> rte, string name)
        {
            string fileName = name + " CS " + String.Format("{0}.gpx", R0);
            GPX x = new GPX();
            x.OpenGPX(fileName);

            string rn = name + " - CS " + string.Format("{0:0.0}", R0);
            x.StartRouteGPX(rn);
            foreach (PointLatLng p in rte)
            {
                x.RouteGPX(p.Lat, p.Lng, "");
            }
            x.EndRouteGPX();


            x.WayPointGPX(B0, L0, "CSP/Datum");
            x.CloseGPX();
        }
    }
}
