/*
 * Runs each search pattern the way the main window does, through waypoint generation, plotting on
 * an 800 by 600 map and GPX writing, and checks that all three agree on the same points. xUnit
 * builds a new instance for each test, so every test gets an empty map, its own temporary folder
 * and a base file name inside it. Expected points are built with At from offsets in nautical
 * miles, and GPX files are read back with LINQ to XML. The last tests check the position text and
 * the choice of map provider.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMapNETUtilities;
using NavigationalAlgorithms;
using Xunit;

/// <summary>
/// The search patterns, their plots and GPX files, as the main window calls them, around a
/// datum at 59.5N 19E; positions are given in nautical miles north and east of it
/// </summary>
public class ChartTests : IDisposable
{
    /// <summary>
    /// The datum used by every pattern, and in the exported waypoint text it reads as 59°30.000'N
    /// 019°00.000'E.
    /// </summary>
    private const double B0 = 59.5, L0 = 19;
    /// <summary>
    /// The GPX 1.1 namespace; element lookups without it would find nothing.
    /// </summary>
    private static readonly XNamespace G = "http://www.topografix.com/GPX/1/1";
    private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    /// <summary>
    /// A nonzero size gives the control a real viewport to plot into.
    /// </summary>
    private readonly GMapControl map = new GMapControl { Width = 800, Height = 600 };
    private readonly plotSARpatternsGMapNET chart;
    private readonly string name;

    public ChartTests()
    {
        Directory.CreateDirectory(dir);
        chart = new plotSARpatternsGMapNET(map);
        // Output files are named from this path plus a suffix, so "T SS 2.gpx" lands in the
        // temporary folder.
        name = Path.Combine(dir, "T");
    }

    public void Dispose()
    {
        map.Dispose();
        // Deletes recursively, taking every GPX file a test wrote with it.
        Directory.Delete(dir, true);
    }

    private static PointLatLng At(double north, double east)
    {
        // One nautical mile is one minute of latitude, and a minute of longitude shrinks by
        // cos(latitude). At 59.5N, cos is about 0.5075, so 1 nm east is about 1 / 30.45 ≈ 0.03284
        // degrees.
        return new PointLatLng(B0 + north / 60, L0 + east / (60 * Math.Cos(B0 * Math.PI / 180)));
    }

    private static void AssertRoute(IEnumerable<PointLatLng> expected, IEnumerable<PointLatLng> actual)
    {
        // Rounding to 9 decimals absorbs floating-point differences between this formula and the
        // chart's own arithmetic. Assert.Equal on sequences also fails if the counts differ.
        Assert.Equal(expected.Select(p => Math.Round(p.Lat, 9)), actual.Select(p => Math.Round(p.Lat, 9)));
        Assert.Equal(expected.Select(p => Math.Round(p.Lng, 9)), actual.Select(p => Math.Round(p.Lng, 9)));
    }

    /// <summary>
    /// The routes of the GPX file by name, and its waypoint names in order
    /// </summary>
    private static Dictionary<string, List<PointLatLng>> ReadGpx(string file, out string[] waypoints)
    {
        // Expects a gpx root element; a missing file makes Load throw.
        XElement gpx = XDocument.Load(file).Root;
        // Waypoint names come back in document order, and a waypoint without a name element gives
        // null.
        waypoints = gpx.Elements(G + "wpt").Select(w => (string)w.Element(G + "name")).ToArray();
        // ToDictionary throws if two routes share a name, so duplicate route names in a file fail
        // the test.
        return gpx.Elements(G + "rte").ToDictionary(r => (string)r.Element(G + "name"),
            r => r.Elements(G + "rtept").Select(p => new PointLatLng((double)p.Attribute("lat"), (double)p.Attribute("lon"))).ToList());
    }

    [Fact]
    public void ExpandingSquareGrowsClockwiseFromTheDatumAndStopsAtTheRadiusOrAfterNLegs()
    {
        // Seventeen expected points mean sixteen legs were laid, fewer than the 20 allowed,
        // because the radius stopped the pattern.
        List<PointLatLng> rte = chart.WaypointsExpandingSquareSearchPattern(B0, L0, 2, 0.5, 20);
        chart.plotExpandingSquareSearchPattern(B0, L0, rte, name);
        chart.gpxExpandingSquareSearchPattern(B0, L0, 2, rte, name);

        // The 17th leg would end 2.5 nm north, outside R0 = 2.
        List<PointLatLng> expected = new List<PointLatLng> { At(0, 0), At(0.5, 0), At(0.5, 0.5),
            At(-0.5, 0.5), At(-0.5, -0.5), At(1, -0.5), At(1, 1), At(-1, 1), At(-1, -1), At(1.5, -1),
            At(1.5, 1.5), At(-1.5, 1.5), At(-1.5, -1.5), At(2, -1.5), At(2, 2), At(-2, 2), At(-2, -2) };
        AssertRoute(expected, rte);
        AssertRoute(expected, map.Overlays[0].Routes[0].Points);
        string[] waypoints;
        // The file name and the route name both carry the radius, formatted as 2 and 2.0
        // respectively.
        AssertRoute(expected, ReadGpx(name + " SS 2.gpx", out waypoints)[name + " - SS 2.0"]);
        Assert.Equal(new[] { "CSP/Datum" }, waypoints);

        // With the leg limit at 3, the pattern ends after three legs, giving the datum plus three
        // points.
        AssertRoute(expected.Take(4), chart.WaypointsExpandingSquareSearchPattern(B0, L0, 2, 0.5, 3));
    }

    [Fact]
    public void SectorRunsDiametersThroughTheDatumWithClockwiseCrossLegs()
    {
        double Bcsp, Lcsp;
        List<PointLatLng> rte = chart.WaypointsSectorSearchPattern(B0, L0, 2, 2, out Bcsp, out Lcsp);
        chart.plotSectorSearchPattern(B0, L0, Bcsp, Lcsp, rte, name);
        chart.gpxSectorSearchPattern(B0, L0, 2, Bcsp, Lcsp, rte, name);

        // legD = R0: three diameters 60 degrees apart, closing on the CSP 2 nm north
        double s = 2 * Math.Sin(Math.PI / 3), c = 2 * Math.Cos(Math.PI / 3);
        List<PointLatLng> expected = new List<PointLatLng> { At(2, 0), At(0, 0), At(-2, 0), At(-c, -s),
            At(0, 0), At(c, s), At(-c, s), At(0, 0), At(c, -s), At(2, 0) };
        AssertRoute(expected, rte);
        // The CSP returned through the out parameters is the first point, 2 nm north of the datum.
        AssertRoute(new[] { At(2, 0) }, new[] { new PointLatLng(Bcsp, Lcsp) });
        AssertRoute(expected, map.Overlays[0].Routes[0].Points);
        string[] waypoints;
        AssertRoute(expected, ReadGpx(name + " VS 2.gpx", out waypoints)[name + " - VS 2.0"]);
        Assert.Equal(new[] { "Datum", "CSP" }, waypoints);

        // A cross leg as long as the diameter leaves one diameter.
        AssertRoute(new[] { At(2, 0), At(0, 0), At(-2, 0), At(2, 0) },
            chart.WaypointsSectorSearchPattern(B0, L0, 2, 5, out Bcsp, out Lcsp));
    }

    [Fact]
    public void ParallelOneUnitLaysLegsWestWithInnerSpacingNearestTheDatum()
    {
        double Bcsp, Lcsp;
        // Four legs give eight points, each leg running from 2 nm north to 2 nm south of the datum
        // and back.
        List<PointLatLng> rte = chart.ParallelSearchPattern(B0, L0, 2, 0.5, 0.25, 4, "left", out Bcsp, out Lcsp);
        chart.plotParallelSearchPattern1SRU(B0, L0, Bcsp, Lcsp, rte, name);
        chart.gpxParallelSearchPattern1SRU(B0, L0, 2, Bcsp, Lcsp, rte, name);

        // legs 0.125 nm west, then one inner gap of 0.25 and outer gaps of 0.5
        List<PointLatLng> expected = new List<PointLatLng> { At(2, -0.125), At(-2, -0.125), At(-2, -0.375),
            At(2, -0.375), At(2, -0.875), At(-2, -0.875), At(-2, -1.375), At(2, -1.375) };
        AssertRoute(expected, rte);
        // The CSP is the start of the first leg.
        AssertRoute(expected.Take(1), new[] { new PointLatLng(Bcsp, Lcsp) });
        AssertRoute(expected, map.Overlays[0].Routes[0].Points);
        string[] waypoints;
        AssertRoute(expected, ReadGpx(name + " PS_PM 2.gpx", out waypoints)[name + " - PS-left 2.0"]);
        Assert.Equal(new[] { "Datum", "CSP" }, waypoints);
    }

    [Fact]
    public void ParallelTwoUnitsMirrorTheLegsEastOfTheDatum()
    {
        double Bcsp1, Lcsp1, Bcsp2, Lcsp2;
        List<PointLatLng> r1 = chart.ParallelSearchPattern(B0, L0, 2, 0.5, 0.25, 3, "left", out Bcsp1, out Lcsp1);
        // The right-hand unit uses the same arguments, so its legs are the left unit's mirrored
        // across the datum's meridian.
        List<PointLatLng> r2 = chart.ParallelSearchPattern(B0, L0, 2, 0.5, 0.25, 3, "right", out Bcsp2, out Lcsp2);
        chart.plotParallelSearchPattern2SRU(B0, L0, Bcsp1, Lcsp1, Bcsp2, Lcsp2, r1, r2, name);
        chart.gpxParallelSearchPattern2SRU(B0, L0, 2, Bcsp1, Lcsp1, Bcsp2, Lcsp2, r1, r2, name);

        List<PointLatLng> right = new List<PointLatLng> { At(2, 0.125), At(-2, 0.125), At(-2, 0.375),
            At(2, 0.375), At(2, 0.875), At(-2, 0.875) };
        AssertRoute(right, r2);
        AssertRoute(right.Take(1), new[] { new PointLatLng(Bcsp2, Lcsp2) });
        // The test expects the second unit's route in the second overlay.
        AssertRoute(right, map.Overlays[1].Routes[0].Points);
        string[] waypoints;
        Dictionary<string, List<PointLatLng>> routes = ReadGpx(name + " PS_PM 2.gpx", out waypoints);
        // Both units' routes go into one file, told apart by the side in their names.
        AssertRoute(r1, routes[name + " - PS-left 2.0"]);
        AssertRoute(right, routes[name + " - PS-right 2.0"]);
        Assert.Equal(new[] { "Datum", "CSP1", "CSP2" }, waypoints);
    }

    [Fact]
    public void CreepingLineRunsEastWestLegsNorthwardsFromTheDatum()
    {
        List<PointLatLng> rte = chart.CreepingLineSingleunit(B0, L0, 1, 0.5, 0.25, 4);
        chart.plotCreepingLineSingleunit(B0, L0, rte, name);
        chart.gpxCreepingLineSingleunit(B0, L0, 1, rte, name);

        // The first gap between legs is 0.25 nm and the later ones are 0.5 nm, so legs lie at 0,
        // 0.25, 0.75 and 1.25 nm north.
        List<PointLatLng> expected = new List<PointLatLng> { At(0, 0), At(0, 2), At(0.25, 2), At(0.25, 0),
            At(0.75, 0), At(0.75, 2), At(1.25, 2), At(1.25, 0) };
        AssertRoute(expected, rte);
        AssertRoute(expected, map.Overlays[0].Routes[0].Points);
        string[] waypoints;
        AssertRoute(expected, ReadGpx(name + " CS 1.gpx", out waypoints)[name + " - CS 1.0"]);
        Assert.Equal(new[] { "CSP/Datum" }, waypoints);
    }

    [Fact]
    public void ExportWritesEveryOverlaysRoutesThenMarkersNamedByTheirTooltips()
    {
        List<PointLatLng> rte = chart.WaypointsExpandingSquareSearchPattern(B0, L0, 2, 0.5, 4);
        // The plot is named with the bare "T", so the exported route names come from the plotted
        // overlay rather than the file path.
        chart.plotExpandingSquareSearchPattern(B0, L0, rte, "T");
        chart.exportGPX(name + ".gpx");

        string[] waypoints;
        Dictionary<string, List<PointLatLng>> routes = ReadGpx(name + ".gpx", out waypoints);
        AssertRoute(rte, routes["00-T - SS"]);
        // Each waypoint name is the marker's tooltip: a label, a newline, then latitude and
        // longitude in chart format.
        Assert.Equal(new[] { "CSP/Datum\n59°30.000'N   019°00.000'E" }, waypoints);
    }

    [Fact]
    public void PositionsReadAsDegreesAndDecimalMinutesWithTheirHemisphere()
    {
        Assert.Equal("59°30.000'N", outformat.B2str(59.5));
        Assert.Equal("33°51.750'S", outformat.B2str(-33.8625));
        Assert.Equal("018°03.000'E", outformat.L2str(18.05));
        Assert.Equal("000°30.000'W", outformat.L2str(-0.5));
        // 0.9999999 degrees is 59.999994 minutes, which rounds to 60.000 and carries to
        // 11°00.000'.
        Assert.Equal("11°00.000'N", outformat.B2str(10.9999999));
    }

    [Fact]
    public void MapTypeNamesPickSevenProvidersAndOtherTextFallsBackToGoogleMap()
    {
        string[] names = { "Google Map", "Google Hybrid Map", "Google Satellite Map", "Google Terrain Map",
            "Bing Map", "Open Sea Map", "ArcGIS street" };
        HashSet<string> providers = new HashSet<string>();
        foreach (string mapType in names)
        {
            chart.SetMapType(mapType);
            providers.Add(map.MapProvider.Name);
        }
        // Seven distinct provider names show that each of the seven map-type strings picks a
        // different provider.
        Assert.Equal(7, providers.Count);
        chart.SetMapType("google map");
        // Same checks identity, so the fallback must be the shared GoogleMap instance, not merely
        // a provider with an equal name.
        Assert.Same(GMap.NET.MapProviders.GMapProviders.GoogleMap, map.MapProvider);

        // InitializeMap's first argument sets the shared access mode, which is process-wide and so
        // is left online by the final call.
        chart.InitializeMap(false, B0, L0, 10);
        Assert.Equal(AccessMode.CacheOnly, GMaps.Instance.Mode);
        chart.InitializeMap(true, B0, L0, 10);
        Assert.Equal(AccessMode.ServerAndCache, GMaps.Instance.Mode);
    }
}
